// Stand-in for the MSHTML interop interfaces (Microsoft.mshtml.dll, the COM interfaces of Internet
// Explorer's HTML engine) with the members HelpForm calls for its text search. Only an HTML engine
// that implements them can answer: these declarations let the program build; nothing here renders
// or searches HTML.
namespace mshtml
{
    public interface IHTMLDocument2
    {
        IHTMLSelectionObject selection { get; }
        object body { get; }
    }

    public interface IHTMLSelectionObject
    {
        string type { get; }
        object createRange();
    }

    public interface IHTMLBodyElement
    {
        IHTMLTxtRange createTextRange();
    }

    public interface IHTMLTxtRange
    {
        void collapse(bool Start);
        bool findText(string String, int count, int Flags);
        int moveStart(string Unit, int Count);
        void pasteHTML(string html);
        void select();
    }
}
