/*
 * Maps a numeric text ID to the assembly whose resources hold that text, with each assembly owning
 * its own block of 1000 IDs. The constructor fills a fixed list of entries. FindAssemblyEntry
 * scans that list in order and returns the first entry whose inclusive range holds the ID, or null
 * if none does. Entries flagged SubFolderPlugins are later looked for in a Plugins subfolder when
 * loaded.
 */
using System.Collections.Generic;

namespace Taldetec.Api.MultiLang
{
	/// <summary>
	///  This table currently contains static values.
	/// </summary>
	public class TextAssembliesTable
	{
		/// <summary>
		/// The same entry objects are returned on every lookup, so load state cached on them lasts
		/// as long as this table.
		/// </summary>
		public List<TextAssemblyEntry>  TextAssemblies { get; private set; }

		public TextAssembliesTable()
		{
			InitInstance();
		}

		private void InitInstance()
		{
			// The ranges run from 0 to 17999 with no gaps or overlaps. A new entry needs its own
			// free block, such as 18000–18999; otherwise an ID in an overlapping range resolves to
			// whichever entry comes first.
			TextAssemblies = new List<TextAssemblyEntry>() { 
				new TextAssemblyEntry("Taldetec.Api", 0, 999, EAssemblyFlags.None),
				new TextAssemblyEntry("Taldetec.Api.Gui", 1000, 1999, EAssemblyFlags.None),
				new TextAssemblyEntry("Taldetec.Api.Gui.Common", 2000, 2999, EAssemblyFlags.None),
				new TextAssemblyEntry("Taldetec.Api.GuiItems", 3000, 3999, EAssemblyFlags.None),
				new TextAssemblyEntry("Taldetec.Plugins.Device", 4000, 4999, EAssemblyFlags.SubFolderPlugins),
				new TextAssemblyEntry("Taldetec.Architecture", 5000, 5999, EAssemblyFlags.None),
				new TextAssemblyEntry("Taldetec.Data", 6000, 6999, EAssemblyFlags.None),
				new TextAssemblyEntry("Taldetec.Export", 7000, 7999, EAssemblyFlags.None),
				new TextAssemblyEntry("Taldetec.Framework", 8000, 8999, EAssemblyFlags.None),
				new TextAssemblyEntry("Taldetec.Plugins.Device.heat", 9000, 9999, EAssemblyFlags.SubFolderPlugins),
				new TextAssemblyEntry("Taldetec.Plugins.Device.caloric", 10000, 10999, EAssemblyFlags.SubFolderPlugins),
				new TextAssemblyEntry("Taldetec.Plugins.Editors.heat", 11000, 11999, EAssemblyFlags.SubFolderPlugins),
				new TextAssemblyEntry("Taldetec.Plugins.Export.Rep", 12000, 12999, EAssemblyFlags.SubFolderPlugins),
				new TextAssemblyEntry("Taldetec.Plugins.Export.Xml", 13000, 13999, EAssemblyFlags.SubFolderPlugins),
				new TextAssemblyEntry("Taldetec.Plugins.Device.module", 14000, 14999, EAssemblyFlags.SubFolderPlugins),
				new TextAssemblyEntry("Taldetec.Presentation.Devices.heat", 15000, 15999, EAssemblyFlags.None),
				new TextAssemblyEntry("Taldetec.Security", 16000, 16999, EAssemblyFlags.None),
				new TextAssemblyEntry("Taldetec.Plugins.Device.water", 17000, 17999, EAssemblyFlags.SubFolderPlugins),
			};
		}

		/// <summary>
		/// The scan is linear. For example, ID 12345 falls in 12000–12999 and returns the
		/// Export.Rep entry, while a negative ID or one above 17999 returns null.
		/// </summary>
		public TextAssemblyEntry FindAssemblyEntry(int id_)
		{
			foreach (TextAssemblyEntry assemblyEntry in TextAssemblies)
			{
				if (assemblyEntry.IsIdInRange(id_))
				{
					return assemblyEntry;
				}
			}
			return null;
		}
	}
}
