/*
 * Keeps the scheduler's base appointments and answers time-range, recurrence and conflict queries
 * over them. Recurring patterns are never stored as separate occurrences: whenever a range is
 * queried, the occurrence calculator expands them, and the pattern's registered exceptions replace
 * or remove the matching calculated occurrences. GetAppointments caches the result for the last
 * start/end pair, and every collection change or type change resets that cache. Event
 * subscriptions follow appointments and, recursively, their exceptions, so a type change on any of
 * them triggers a refresh. Static intersection helpers are shared by conflict detection, the
 * IsIntersecting check and the pattern-to-pattern comparison.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using DevExpress.XtraScheduler.Data;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler {
	#region AppointmentCollection
	public class AppointmentCollection : PersistentObjectCollection {
		#region Cache
		/// <summary>
		/// The bounds and result of the most recent GetAppointments call; they are reused only when
		/// both bounds match exactly, and ResetAppointmentsCache sets the bounds to
		/// DateTime.MinValue.
		/// </summary>
		DateTime lastQueryStart;
		DateTime lastQueryEnd;
		AppointmentBaseCollection lastQueryResult = new AppointmentBaseCollection();
		#endregion
		#region Constructor
		public AppointmentCollection(SchedulerStorage storage) : base(storage) {
		}
		#endregion
		#region Indexer
		[Description("Provides indexed access to individual items in the collection.")]
		public new Appointment this[int index] { get { return (Appointment)base[index]; } }
		#endregion
		#region WriteXml 
		/// <summary>
		/// A pattern's exceptions have no entries of their own in the collection, so they are
		/// written as extra items straight after the pattern; other appointment types write only
		/// themselves.
		/// </summary>
		protected override void WriteCollectionItemToXml(XmlTextWriter writer, PersistentObject item) {
			base.WriteCollectionItemToXml(writer, item);
			Appointment apt = (Appointment)item;
			if (apt.Type == AppointmentType.Pattern && apt.HasExceptions) {
				AppointmentBaseCollection col = apt.GetExceptions();
				int count = col.Count;
				for (int i = 0; i < count; i++)
					base.WriteCollectionItemToXml(writer, col[i]);
			}
		}
		#endregion
		#region ParseXml
		/// <summary>
		/// The appointments data manager is locked while items are loaded, so the many adds are not
		/// echoed back as row inserts. The loaded event is raised only after the lock is released
		/// in the finally block.
		/// </summary>
		protected override void ParseXml(XmlDocument doc) {
			Storage.Appointments.DataManager.BeginUpdate();
			try {
				AppointmentLoaderXmlProvider loader = new AppointmentLoaderXmlProvider(Storage, doc);
				AppointmentCollectionLoadHelper.LoadAppointments(loader, this);
			}
			finally {
				Storage.Appointments.DataManager.EndUpdate();
			}
			Storage.Appointments.DataManager.RaiseObjectCollectionLoaded();
		}
		#endregion
		#region Add methods
		public int Add(DateTime start, DateTime end, string subject) {
			Appointment apt = Storage.CreateAppointment(AppointmentType.Normal);
			apt.Start = start; 
			apt.End = end;
			apt.Subject = subject;
			return Add(apt);
		}
		public int Add(DateTime start, TimeSpan duration, string subject) {
			Appointment apt = Storage.CreateAppointment(AppointmentType.Normal);
			apt.Start = start;
			apt.Duration = duration;
			apt.Subject = subject;
			return Add(apt);
		}
		/// <summary>
		/// Only base appointments are accepted, as IsAppointmentValid checks. A null appointment,
		/// or an occurrence or exception produced from a pattern, raises an argument exception
		/// before anything is added.
		/// </summary>
		public int Add(Appointment apt) {
			if (!IsAppointmentValid(apt))
				SchedulerUtils.RaiseArgumentException("Appointment", apt);
			return base.Add(apt);
		}
		public void AddRange(System.Collections.ICollection c) {
			foreach (Appointment apt in c)
				Add(apt);
		}
		#endregion
		#region Contains 
		public bool Contains(Appointment apt) {
			return InnerList.Contains(apt);
		}
		#endregion
		static bool IsAppointmentValid(Appointment apt) {
			return apt != null && apt.IsBase;
		}
		/// <summary>
		/// An appointment counts as new when it is not in the list and is not already tied to a
		/// pattern, either as a calculated occurrence or as an exception registered on that
		/// pattern.
		/// </summary>
		public bool IsNewAppointment(Appointment apt) {
			if (Contains(apt))
				return false;
			Appointment pattern = apt.RecurrencePattern;
			if (pattern != null) {
				if (apt.Type == AppointmentType.Occurrence)
					return false;
				AppointmentBaseCollection exceptions = pattern.GetExceptions();
				return !exceptions.Contains(apt);
			}
			return true;
		}
		public void Remove(Appointment apt) {
			if (!IsAppointmentValid(apt))
				SchedulerUtils.RaiseArgumentException("Appointment", apt);
			base.Remove(apt);
		}
		/// <summary>
		/// A pattern's exceptions are deleted before the pattern itself leaves the collection.
		/// </summary>
		protected override void RemoveCore(PersistentObject obj) {
			Appointment apt = (Appointment)obj;
			if (apt.Type == AppointmentType.Pattern)
				apt.DeleteExceptions();
			base.RemoveCore(apt);
		}
		protected override void RaiseObjectInserting(PersistentObjectCancelEventArgs e) {
			if (Storage != null)
				Storage.RaiseAppointmentInserting(e);
		}
		protected override void RaiseObjectDeleting(PersistentObjectCancelEventArgs e) {
			Storage.RaiseAppointmentDeleting(e);
		}
		/// <summary>
		/// The calculator yields plain occurrences, so the first one with the exception's
		/// recurrence index is dropped. Only a ChangedOccurrence that still overlaps the query
		/// interval is added back. A deleted occurrence therefore simply vanishes, and a changed
		/// one moved outside the interval vanishes too.
		/// </summary>
		static void MergeSeriesWithException(AppointmentBaseCollection series, Appointment exception, TimeInterval interval) {
			int ix = exception.RecurrenceIndex;
			int count = series.Count;
			for (int i = 0; i < count; i++) {
				Appointment apt = series[i];
				if (apt.RecurrenceIndex == ix) {
					series.Remove(apt);
					break;
				}
			}
			if (exception.Type == AppointmentType.ChangedOccurrence && 
				interval.IntersectsWithExcludingBounds(exception.Interval))
				series.Add(exception);
		}
		#region GetAppointments
		internal void ResetAppointmentsCache() {
			lastQueryStart = lastQueryEnd = DateTime.MinValue;
		}
		bool IsAppointmentsCacheValid(DateTime start, DateTime end) {
			return lastQueryStart == start && lastQueryEnd == end;
		}
		void ValidateAppointmentsCache(DateTime start, DateTime end) {
			lastQueryStart = start; 
			lastQueryEnd = end;
			lastQueryResult.Clear();
		}
		/// <summary>
		/// The cache hit returns a copy, so callers can modify the result without corrupting the
		/// cache. Appointments whose resource id the storage rejects are skipped. Patterns are
		/// expanded only within the interval.
		/// </summary>
		protected internal AppointmentBaseCollection GetAppointments(DateTime start, DateTime end) {
			AppointmentBaseCollection result = new AppointmentBaseCollection();
			if (IsAppointmentsCacheValid(start, end)) {
				result.AddRange(lastQueryResult);
				return result;
			}
			TimeInterval interval = new TimeInterval(start, end);
			ValidateAppointmentsCache(start, end);			
			int count = Count;
			for (int i = 0; i < count; i++) {
				Appointment apt = this[i];
				if (!Storage.IsValidResourceId(apt.ResourceId))
					continue;
				if (apt.Type == AppointmentType.Pattern) {
					result.AddRange(GetPatternOccurrences(apt, interval));
				} else  {
					// A zero-length appointment uses IntersectsWith rather than the
					// bounds-excluding test. For longer appointments, one that merely touches an
					// edge, such as 9:00–10:00 against a 10:00–11:00 query, is left out.
					if (apt.Interval.Duration == TimeSpan.Zero) {
						if (interval.IntersectsWith(apt.Interval))
							result.Add(apt);
					}
					else {
						if (interval.IntersectsWithExcludingBounds(apt.Interval))
							result.Add(apt);
					}
				}
			}
			// The sorted result is copied into the cache, so later cache hits come back in the
			// same order.
			result.Sort(Appointment.DefaultComparer);
			lastQueryResult.AddRange(result);
			return result;
		}
		#endregion
		#region Recurrence support methods
		/// <summary>
		/// Returns the registered exception for that index when one exists, or null when that
		/// exception is a DeletedOccurrence. Otherwise it builds a fresh occurrence object on each
		/// call.
		/// </summary>
		public Appointment GetOccurrence(Appointment pattern, int recurrenceIndex) {
			if (pattern == null || pattern.Type != AppointmentType.Pattern || IndexOf(pattern) < 0)
				SchedulerUtils.RaiseArgumentException("pattern", pattern);
			if (recurrenceIndex < 0)
				SchedulerUtils.RaiseArgumentException("recurrenceIndex", recurrenceIndex);
			Appointment exception = pattern.FindException(recurrenceIndex);
			if (exception != null) {
				if (exception.Type != AppointmentType.DeletedOccurrence)
					return exception;
				return null;
			}
			return Appointment.CreateOccurrence(pattern, recurrenceIndex, AppointmentType.Occurrence);
		}
		public void DeleteExceptions(Appointment pattern) {
			if (pattern != null)
				pattern.DeleteExceptions();
		}
		public AppointmentBaseCollection GetExceptions(Appointment pattern) {
			if (pattern == null)
				return new AppointmentBaseCollection();
			return pattern.GetExceptions();
		}
		/// <summary>
		/// The exception is registered on the pattern and subscribed here, because it never passes
		/// through Add, where subscription would normally happen.
		/// </summary>
		public Appointment CreateException(Appointment pattern, AppointmentType type, int recurrenceIndex) {
			if (pattern == null || pattern.Type != AppointmentType.Pattern || IndexOf(pattern) < 0)
				SchedulerUtils.RaiseArgumentException("pattern", pattern);
			if (!SchedulerUtils.IsExceptionType(type))
				SchedulerUtils.RaiseArgumentException("type", type);
			if (recurrenceIndex < 0)
				SchedulerUtils.RaiseArgumentException("recurrenceIndex", recurrenceIndex);
			Appointment exception = Appointment.CreateOccurrence(pattern, recurrenceIndex, type);
			pattern.RegisterException(exception);
			SubscribeObjectEvents(exception);
			return exception;
		}
		/// <summary>
		/// Base appointments and plain occurrences have nothing to restore. Only exceptions are
		/// deleted, inside a storage update, and the query cache is then reset.
		/// </summary>
		public void RestoreOccurrence(Appointment apt) {
			if (apt.IsBase || apt.Type == AppointmentType.Occurrence) 
				return;
			Storage.BeginUpdate();
			try {
				Appointment pattern = apt.RecurrencePattern;
				if (apt.Type == AppointmentType.ChangedOccurrence)
					apt.Delete();
				apt.Delete();
				ResetAppointmentsCache();
			}
			finally {
				Storage.EndUpdate();
			}
		}
		#endregion
		#region Overrides
		#region SubscribeObjectEvents
		/// <summary>
		/// Recurses into the pattern's exceptions, so their type changes also reach
		/// appointment_TypeChanged. UnsubscribeObjectEvents mirrors this walk.
		/// </summary>
		protected internal override void SubscribeObjectEvents(PersistentObject obj) {
			base.SubscribeObjectEvents(obj);
			Appointment apt = (Appointment)obj;
			apt.TypeChanged += new ChangeEventHandler(appointment_TypeChanged);
			if (apt.HasExceptions) {
				AppointmentBaseCollection exceptions = apt.GetExceptions();
				for (int i = 0; i < exceptions.Count; i++)
					SubscribeObjectEvents(exceptions[i]);
			}
		}
		#endregion
		protected internal override void AfterRemoveObject(PersistentObject obj) {
			Appointment apt = obj as Appointment;
			if (apt != null) apt.Dispose();   
		}
		#region UnsubscribeObjectEvents
		protected internal override void UnsubscribeObjectEvents(PersistentObject obj) {
			base.UnsubscribeObjectEvents(obj);
			Appointment apt = (Appointment)obj;
			apt.TypeChanged -= new ChangeEventHandler(appointment_TypeChanged);
			if (apt.HasExceptions) {
				AppointmentBaseCollection exceptions = apt.GetExceptions();
				for (int i = 0; i < exceptions.Count; i++)
					UnsubscribeObjectEvents(exceptions[i]);
			}
		}
		#endregion
		/// <summary>
		/// The cache is reset before the base raises the change, so handlers that query
		/// appointments see current data. A ChangedOccurrence added here gets its event
		/// subscriptions attached.
		/// </summary>
		protected override void OnCollectionChanged(CollectionChangeEventArgs e) {
			ResetAppointmentsCache();
			base.OnCollectionChanged(e);			
			Appointment apt = (Appointment)e.Element;
			if (e.Action == CollectionChangeAction.Add && apt.Type == AppointmentType.ChangedOccurrence)
				SubscribeObjectEvents(apt);
		}
		#region Appointment_TypeChanged
		/// <summary>
		/// An appointment that stops being a pattern loses its exceptions. A Refresh change is then
		/// raised for it, which also clears the cache.
		/// </summary>
		void appointment_TypeChanged(object sender, ChangeEventArgs e) {
			AppointmentType type = (AppointmentType)e.OldValue;
			Appointment apt = (Appointment)sender;
			if (type == AppointmentType.Pattern)
				DeleteExceptions(apt);
			OnCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Refresh, apt));
		}
		#endregion
		#endregion
		#region Static Methods
		#region IsIntervalIntersectingPattern
		static bool IsIntervalIntersectingPattern(Appointment pattern, TimeInterval interval) {
			AppointmentBaseCollection collection = GetPatternOccurrences(pattern, interval);
			return collection.Count != 0;
		}
		#endregion
		#region CalcPatternInterval
		/// <summary>
		/// Spans from the first to the last non-exception occurrence, widened by the intervals of
		/// all exceptions. For a count- or date-bounded series, end is the last occurrence index.
		/// For example, with 5 occurrences end is 4; exceptions at indices {0,1,4} move start to 2
		/// and end to 3. The result then covers occurrence 2's start through occurrence 3's start
		/// plus the duration, plus every exception's interval. When no end is known, end stays -1
		/// and only exceptions can set maxDate. A maxDate still at DateTime.MinValue becomes
		/// DateTime.MaxValue.
		/// </summary>
		public static TimeInterval CalcPatternInterval(Appointment pattern) {
			DateTime minDate = DateTime.MaxValue;
			DateTime maxDate = DateTime.MinValue;
			OccurrenceCalculator calculator = OccurrenceCalculator.CreateInstance(pattern.RecurrenceInfo);
			int start = 0;
			int end = -1;
			if (pattern.RecurrenceInfo.Range == RecurrenceRange.OccurrenceCount) {
				DateTime from = pattern.RecurrenceInfo.Start;
				DateTime to = calculator.CalcOccurrenceStartTime(pattern.RecurrenceInfo.OccurrenceCount - 1);
				TimeInterval inv = new TimeInterval(from, to + DateTimeHelper.DaySpan);
				AppointmentBaseCollection occurrences = calculator.CalcOccurrences(inv, pattern);
				end = occurrences.Count - 1;
			}
			if (pattern.RecurrenceInfo.Range == RecurrenceRange.EndByDate) {
				TimeInterval inv = new TimeInterval(pattern.RecurrenceInfo.Start, pattern.RecurrenceInfo.End.Date + DateTimeHelper.DaySpan);
				AppointmentBaseCollection occurrences = calculator.CalcOccurrences(inv, pattern);
				end = occurrences.Count - 1;
			}
			int totalOccurrences = end + 1;
			AppointmentBaseCollection exceptions = pattern.GetExceptions();
			int exceptionCount = exceptions.Count;
			if (exceptionCount != 0) {
				int[] array = new int[exceptionCount];
				for (int i = 0; i < exceptionCount; i++) {
					TimeInterval interval = exceptions[i].Interval;
					if (interval.Start < minDate)
						minDate = interval.Start;
					if (interval.End > maxDate)
						maxDate = interval.End;
					array[i] = exceptions[i].RecurrenceIndex;
				}
				Array.Sort(array);
				// Skips leading exception indices that run 0, 1, 2 and so on with no gap; start
				// stops at the first occurrence that is not an exception.
				for (; start < exceptionCount && array[start] == start; start++)
					;
				// Walks back from the highest exception index while each one equals the current
				// last index, pulling end down to the last occurrence that is not an exception.
				for (int i = exceptionCount - 1; i >= 0 && array[i] == end; i--, end--)
					;
			}
			// When every counted occurrence is an exception, start reaches totalOccurrences and no
			// plain start time is used. A series with no counted occurrences still uses occurrence
			// start.
			if (start < totalOccurrences || totalOccurrences == 0) {
				DateTime withoutExceptionsMin = calculator.CalcOccurrenceStartTime(start);
				if (withoutExceptionsMin < minDate)
					minDate = withoutExceptionsMin;
			}
			if (end != -1) {
				DateTime withoutExceptionsMax = calculator.CalcOccurrenceStartTime(end).Add(pattern.Duration);
				if (withoutExceptionsMax > maxDate)
					maxDate = withoutExceptionsMax;
			}
			return new TimeInterval(minDate, maxDate == DateTime.MinValue ? DateTime.MaxValue : maxDate);
		}
		#endregion
		public static AppointmentBaseCollection GetPatternOccurrences(Appointment pattern, DateTime start, DateTime end) {
			return GetPatternOccurrences(pattern, new TimeInterval(start, end));
		}
		/// <summary>
		/// Non-pattern appointments yield an empty collection. Otherwise the calculated series has
		/// its exceptions merged in, as MergeSeriesWithException describes.
		/// </summary>
		public static AppointmentBaseCollection GetPatternOccurrences(Appointment pattern, TimeInterval interval) {
			if (pattern.Type != AppointmentType.Pattern)
				return new AppointmentBaseCollection();
			OccurrenceCalculator calculator = OccurrenceCalculator.CreateInstance(pattern.RecurrenceInfo);
			AppointmentBaseCollection series = calculator.CalcOccurrences(interval, pattern);
			AppointmentBaseCollection exceptions = pattern.GetExceptions();
			foreach (Appointment ex in exceptions)
				MergeSeriesWithException(series, ex, interval);
			return series;
		}
		#region IsPatternIntersectingFinitePattern
		/// <summary>
		/// Both patterns are expanded only over the finite pattern's span, then sorted. A merge
		/// walk compares the current pair and advances whichever sorts earlier, stopping at the
		/// first intersecting pair.
		/// </summary>
		static bool IsPatternIntersectingFinitePattern(Appointment pattern, Appointment finitePattern) {
			TimeInterval interval = CalcPatternInterval(finitePattern);
			AppointmentBaseCollection occurrences1 = GetPatternOccurrences(pattern, interval);
			AppointmentBaseCollection occurrences2 = GetPatternOccurrences(finitePattern, interval);
			occurrences1.Sort(Appointment.DefaultComparer);
			occurrences2.Sort(Appointment.DefaultComparer);
			int count1 = occurrences1.Count;
			int count2 = occurrences2.Count;
			int index1 = 0;
			int index2 = 0;
			while (index1 < count1 && index2 < count2) {
				Appointment apt1 = occurrences1[index1];
				Appointment apt2 = occurrences2[index2];
				if (AreIntersecting(apt1, apt2))
					return true;
				int comparison = Appointment.DefaultComparer.Compare(apt1, apt2);
				if (comparison < 0)
					index1++;
				else
					index2++;
			}
			return false;
		}
		#endregion
		#region ArePatternsIntersecting
		/// <summary>
		/// Two patterns with no end date are reported as not intersecting without expanding either
		/// one. Otherwise the finite pattern supplies the comparison span.
		/// </summary>
		static bool ArePatternsIntersecting(Appointment pattern1, Appointment pattern2) {
			if (pattern1.RecurrenceInfo.Range == RecurrenceRange.NoEndDate && pattern2.RecurrenceInfo.Range == RecurrenceRange.NoEndDate)
				return false;
			if (pattern1.RecurrenceInfo.Range == RecurrenceRange.NoEndDate)
				return IsPatternIntersectingFinitePattern(pattern1, pattern2);
			else
				return IsPatternIntersectingFinitePattern(pattern2, pattern1);				
		}
		#endregion
		/// <summary>
		/// An appointment is never reported as intersecting itself. A pattern on either side is
		/// expanded against the other's interval, two patterns are compared by
		/// ArePatternsIntersecting, and two plain appointments use the bounds-excluding interval
		/// test.
		/// </summary>
		public static bool AreIntersecting(Appointment apt1, Appointment apt2) {
			if (apt1.Equals(apt2)) return false;
			if (apt1.Type == AppointmentType.Pattern && apt2.Type != AppointmentType.Pattern)
				return IsIntervalIntersectingPattern(apt1, apt2.Interval);
			if (apt1.Type != AppointmentType.Pattern && apt2.Type == AppointmentType.Pattern)
				return IsIntervalIntersectingPattern(apt2, apt1.Interval);
			if (apt1.Type == AppointmentType.Pattern && apt2.Type == AppointmentType.Pattern)
				return ArePatternsIntersecting(apt1, apt2);
			return apt1.Interval.IntersectsWithExcludingBounds(apt2.Interval);
		}
		static bool AreIntersecting(Appointment apt, TimeInterval interval) {
			if (apt.Type == AppointmentType.Pattern)
				return IsIntervalIntersectingPattern(apt, interval);
			return apt.Interval.IntersectsWithExcludingBounds(interval);
		}
		#endregion
		#region IsIntersecting
		public bool IsIntersecting(TimeInterval interval, Resource resource) {
			int count = Count;
			for (int i = 0; i < count; i++) {
				Appointment apt = this[i];
				if (AreIntersecting(apt, interval) && Resource.MatchIds(resource.Id, apt.ResourceId))
					return true;
			}
			return false;
		}
		#endregion
		#region GetConflictsCore
		void AddConflictedOccurrences(AppointmentBaseCollection target, Appointment pattern, Appointment appointment, TimeInterval interval) {
			AppointmentBaseCollection occurrences = GetPatternOccurrences(pattern, interval);
			int count = occurrences.Count;
			for (int i = 0; i < count; i++) {
				Appointment apt = occurrences[i];
				if (AreIntersecting(apt, appointment) && Resource.MatchIds(appointment.ResourceId, apt.ResourceId))
					target.Add(apt);
			}
		}
		/// <summary>
		/// Walks backwards, so RemoveAt never shifts an item that has not been checked yet.
		/// </summary>
		internal static void RemoveConflictsWithDifferentResource(AppointmentBaseCollection conflicts, object resourceId) {
			int count = conflicts.Count;
			for (int i = count - 1; i >= 0; i--) {
				if (!Resource.MatchIds(conflicts[i].ResourceId, resourceId))
					conflicts.RemoveAt(i);
			}
		}
		/// <summary>
		/// Non-pattern appointments must also touch the interval and, unless matching is ignored,
		/// share the resource. Patterns are expanded within the interval: when resource matching is
		/// ignored, every intersecting occurrence is added; otherwise AddConflictedOccurrences also
		/// checks the resource.
		/// </summary>
		internal AppointmentBaseCollection GetConflictsCore(Appointment appointment, TimeInterval interval, bool ignoreResourceMatching) {
			AppointmentBaseCollection conflicts = new AppointmentBaseCollection();
			int count = Count;
			for (int i = 0; i < count; i++) {
				Appointment apt = this[i];
				if (!AreIntersecting(apt, appointment)) 
					continue;
				if (apt.Type != AppointmentType.Pattern) {
					if (apt.Interval.IntersectsWith(interval) && 
						(ignoreResourceMatching || Resource.MatchIds(appointment.ResourceId, apt.ResourceId))) {
						conflicts.Add(apt);
					}
				} else if (ignoreResourceMatching) {
					foreach (Appointment occurrence in GetPatternOccurrences(apt, interval))
						if (AreIntersecting(occurrence, appointment))
							conflicts.Add(occurrence);
				} else {
					AddConflictedOccurrences(conflicts, apt, appointment, interval);
				}
			}
			return conflicts;
		}
		public AppointmentBaseCollection GetConflicts(Appointment appointment, TimeInterval interval) {
			return GetConflictsCore(appointment, interval, false);
		}
		#endregion
	}
	#endregion
}
