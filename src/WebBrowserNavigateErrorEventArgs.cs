using System.ComponentModel;

namespace SQLintegrity
{
    /// <summary>
    /// Arguments of the WebBrowser.NavigateError event; Cancel comes from CancelEventArgs.
    /// </summary>
    public class WebBrowserNavigateErrorEventArgs : CancelEventArgs
    {
    }
}
