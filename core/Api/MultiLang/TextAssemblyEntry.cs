/*
 * Describes one text-resource assembly: its name, the inclusive ID range it owns and its location
 * flags. It also caches a ResourceManager and a flag showing a load was already tried, and the
 * constructor resets both.
 */
using System;
using System.Resources;

namespace Taldetec.Api.MultiLang
{
	public class TextAssemblyEntry
	{
		public string DllName { get; set; }
		public int IdRangeFrom { get; set; }
		public int IdRangeTo { get; set; }
		public EAssemblyFlags Flags { get; set; }

		public ResourceManager ResourceManager { get; set; }
		public bool AlreadyTriedToLoad { get; set; }
		public bool IsInSubFolderPlugins
		{
			get
			{
				// A bitwise test, so the SubFolderPlugins bit is still found when other flag bits
				// are combined with it.
				return (Flags & EAssemblyFlags.SubFolderPlugins) != 0;
			}
		}

		public TextAssemblyEntry(string dllName_, int idRangeFrom_, int idRangeTo_,
			EAssemblyFlags flags_)
		{
			DllName = dllName_;
			IdRangeFrom = idRangeFrom_;
			IdRangeTo = idRangeTo_;
			Flags = flags_;

			InitInstance();
		}

		#region private Methods

		private void InitInstance()
		{
			ResourceManager = null;
			AlreadyTriedToLoad = false;
		}
		#endregion

		#region Public Methods
		public bool IsIdInRange(int id_)
		{
			// Both ends are inclusive: for 2000–2999, IDs 2000 and 2999 match and 3000 does not.
			return id_ >= IdRangeFrom && id_ <= IdRangeTo;
		}
		#endregion
	}
}
