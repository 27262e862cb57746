namespace Taldetec.Api.Gui {
	/// <summary>
	/// Text ids of the GUI library's menu and message texts, by name. Ids that other texts of the
	/// program already use for the same text are taken over; the others are ids of their own.
	/// </summary>
	public partial class ml {
		#region menu texts
		public const int menu_actions = 73;
		public const int menu_show_current_data = 75;
		public const int menu_help = 76;
		public const int menu_configure = 79;
		public const int menu_multi_configuring = 1222;
		public const int menu_reset_error_status = 18001;
		public const int menu_configure_default_parameters = 18002;
		public const int menu_send_installation_telegrams = 18003;
		public const int help_contents = 18004;
		public const int help_index = 18005;
		public const int help_search = 18006;
		#endregion

		#region tooltip texts
		public const int tooltip_multi_configuring = 18007;
		public const int tooltip_help_contents = 18008;
		public const int tooltip_help_index = 18009;
		public const int tooltip_help_search = 18010;
		#endregion

		#region message texts
		public const int message_188 = 72;
		public const int message_190 = 77;
		public const int message_prog_fail = 85;
		public const int message_263 = 263;
		#endregion
	}
}
