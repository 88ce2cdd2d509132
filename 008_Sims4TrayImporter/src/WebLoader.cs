namespace Sims4TrayImporter
{
	/// <summary>
	/// A web document that the main window would show in its web view (MainForm reads these members);
	/// nothing loads one yet, so it reports no document.
	/// </summary>
	internal class WebLoader
	{
		public WebLoaderStatus Status { get; private set; }

		public bool IsDocumentLoaded => Status == WebLoaderStatus.DocumentLoaded;

		public string DocumentText { get; private set; }
	}
}
