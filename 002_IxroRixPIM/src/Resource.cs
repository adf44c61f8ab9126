/*
 * The program's string resources (Resource.resx), read by key: Resource.Manager["HelpContentFile"].
 */
using System;
using System.Resources;

namespace IxroRix.PIM
{
	public class Resource
	{
		private static Resource m_manager = new Resource();
		private ResourceManager m_resources = new ResourceManager(typeof(Resource));

		public static Resource Manager
		{
			get { return m_manager; }
		}

		public string this[string key]
		{
			get { return m_resources.GetString(key); }
		}
	}
}
