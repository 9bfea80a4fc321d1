// Stand-in for Microsoft.Office.Core: the shape enums and the text-colour chain of a shape
// (TextFrame2.TextRange.Font.Fill.ForeColor), whose fill objects are the Excel stand-in's.
using Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Core
{
    public enum MsoAutoShapeType
    {
        msoShapeRectangle
    }

    public enum MsoTriState
    {
        msoFalse,
        msoCTrue
    }

    public enum MsoShapeType
    {
        msoAutoShape,
        msoFormControl,
        msoOLEControlObject,
        msoPicture
    }

    public class TextRange2
    {
        public Font2 Font { get; } = new Font2();
    }

    public class Font2
    {
        public FillFormat Fill { get; } = new FillFormat();
    }
}
