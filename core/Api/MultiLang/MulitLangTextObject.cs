/*
 * Stores an id, project and text, all set once by the constructor; only the text is readable.
 */
namespace Taldetec.Api.MultiLang
{
	public class MulitLangTextObject
	{
		private string _id;
		private string _project;
		private string _text;

		public string Text
		{
			get
			{
				return _text;
			}
		}

		public MulitLangTextObject(string id_, string project_, string text_)
		{
			_id = id_;
			_project = project_;
			_text = text_;
		}
	}
}
