using System.Windows.Forms;

namespace SQLintegrity
{
    /// <summary>
    /// Set up a custom delegate for the WebBrowser.NavigateError handler that supports Cancel.
    /// The built-in handler doesn’t support this.
    /// </summary>
    public delegate void WebBrowserNavigateErrorEventHandler(object sender, WebBrowserNavigateErrorEventArgs e);
}
