/*
 * Exception types raised by the scheduler code. Each passes only a message to its base, and all
 * derive from SchedulerBaseException, so one catch handles them all.
 */
using System;
using DevExpress.XtraScheduler.Native;
namespace DevExpress.XtraScheduler {
	public class SchedulerBaseException : Exception {
		public SchedulerBaseException(string message) : base(message) { }
	}
	public class NullSchedulerException : SchedulerBaseException {
		public NullSchedulerException(string message) : base(message) { }
	}
	public class NoMappingForObjectException : SchedulerBaseException {
		public NoMappingForObjectException(string message) : base(message) { }
	}
}
