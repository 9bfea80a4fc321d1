// Stand-in for Microsoft.Office.Interop.Excel Shapes, Shape and its format objects, OLEObjects and
// OLEObject: the drawing layer of an in-memory sheet (auto shapes, form controls, pictures and ActiveX
// controls) with positions in points.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public class Shapes : IEnumerable
    {
        private readonly List<Shape> items = new List<Shape>();
        private readonly Worksheet sheet;
        private int lastId;

        internal Shapes(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public int Count => items.Count;

        public Shape Item(object Index)
        {
            if (Index is string name)
            {
                return items.Find(s => s.Name == name) ?? throw Worksheet.Error("No shape is named '" + name + "'.");
            }
            return items[Convert.ToInt32(Index) - 1];
        }

        public Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height)
        {
            Shape shape = Add(MsoShapeType.msoAutoShape, Type.ToString().Substring("msoShape".Length) + " " + (lastId + 1), Left, Top, Width, Height);
            shape.AutoShapeType = Type;
            return shape;
        }

        public Shape AddFormControl(XlFormControl Type, int Left, int Top, int Width, int Height)
        {
            string kind = Type == XlFormControl.xlButtonControl ? "Button" : Type == XlFormControl.xlGroupBox ? "Group Box" : "Option Button";
            Shape shape = Add(MsoShapeType.msoFormControl, kind + " " + (lastId + 1), Left, Top, Width, Height);
            shape.FormControlType = Type;
            return shape;
        }

        /// <summary>The picture is read from the file at once, so the file may go afterwards.</summary>
        public Shape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            // LinkToFile and SaveWithDocument are ignored, and Width and Height are stored as
            // given. Excel links or embeds the picture as asked and takes -1 for Width or Height
            // as the picture's own size, but here -1 is kept as a plain number.
            byte[] data = File.ReadAllBytes(Filename);
            Shape shape = Add(MsoShapeType.msoPicture, "Picture " + (lastId + 1), Left, Top, Width, Height);
            shape.PictureData = data;
            return shape;
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }

        internal Shape Add(MsoShapeType type, string name, float left, float top, float width, float height)
        {
            sheet.CheckUnprotected();
            lastId++;
            var shape = new Shape(sheet, type, name) { Left = left, Top = top, Width = width, Height = height };
            items.Add(shape);
            sheet.Changed();
            return shape;
        }

        internal bool Contains(string name)
        {
            return items.Exists(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class Shape
    {
        internal readonly Worksheet Sheet;
        internal string Text = "";
        internal object ControlValue;
        internal OLEObject.ActiveXControl Control;

        internal Shape(Worksheet sheet, MsoShapeType type, string name)
        {
            Sheet = sheet;
            Type = type;
            Name = name;
        }

        public MsoShapeType Type { get; }

        public MsoAutoShapeType AutoShapeType { get; internal set; }

        public XlFormControl FormControlType { get; internal set; }

        public string Name { get; set; }

        public float Left { get; set; }

        public float Top { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }

        public XlPlacement Placement { get; set; }

        public string OnAction { get; set; }

        /// <summary>The bytes of the picture file (pictures only).</summary>
        public byte[] PictureData { get; internal set; }

        public TextFrame TextFrame => new TextFrame(this);

        public TextFrame2 TextFrame2 { get; } = new TextFrame2();

        public FillFormat Fill { get; } = new FillFormat();

        public LineFormat Line { get; } = new LineFormat();

        public OLEFormat OLEFormat => new OLEFormat(this);

        /// <summary>Makes the shape the selection of its sheet (Selection then returns it).</summary>
        public void Select()
        {
            Sheet.Activate();
            Sheet.Selected = this;
        }
    }

    public class TextFrame
    {
        private readonly Shape shape;

        internal TextFrame(Shape shape)
        {
            this.shape = shape;
        }

        public Characters Characters(object Start = null, object Length = null)
        {
            // Start and Length are ignored, so the result always stands for the whole text of the
            // shape. Excel returns only Length characters from Start on.
            return new Characters(shape);
        }
    }

    /// <summary>The whole text of a shape.</summary>
    public class Characters
    {
        private readonly Shape shape;

        internal Characters(Shape shape)
        {
            this.shape = shape;
        }

        public string Text
        {
            get { return shape.Text; }
            set
            {
                shape.Text = value ?? "";
                shape.Sheet.Changed();
            }
        }
    }

    public class TextFrame2
    {
        public TextRange2 TextRange { get; } = new TextRange2();
    }

    public class FillFormat
    {
        public ColorFormat ForeColor { get; } = new ColorFormat();

        public ColorFormat BackColor { get; } = new ColorFormat();
    }

    public class LineFormat
    {
        public ColorFormat ForeColor { get; } = new ColorFormat();

        public ColorFormat BackColor { get; } = new ColorFormat();
    }

    public class ColorFormat
    {
        /// <summary>An OLE colour (0xBBGGRR).</summary>
        public int RGB { get; set; }
    }

    public class OLEFormat
    {
        private readonly Shape shape;

        internal OLEFormat(Shape shape)
        {
            this.shape = shape;
        }

        /// <summary>An OptionButton for an option-button form control, the ActiveX control of an OLE object, else null.</summary>
        public object Object
        {
            get
            {
                if (shape.Type == MsoShapeType.msoOLEControlObject)
                {
                    return shape.Control;
                }
                // Form controls other than option buttons give null here. Excel returns the
                // control object for any form control, such as a Button or GroupBox.
                return shape.Type == MsoShapeType.msoFormControl && shape.FormControlType == XlFormControl.xlOptionButton ? new OptionButton(shape) : null;
            }
        }
    }

    public class OptionButton
    {
        private readonly Shape shape;

        internal OptionButton(Shape shape)
        {
            this.shape = shape;
        }

        public object Value
        {
            // An unset button reads as false and any value is stored unchecked, while Excel's
            // option button values are xlOn and xlOff.
            get { return shape.ControlValue ?? false; }
            set
            {
                shape.ControlValue = value;
                shape.Sheet.Changed();
            }
        }
    }

    public class OLEObjects
    {
        private readonly Worksheet sheet;

        internal OLEObjects(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>Adds an ActiveX control ("Forms.CommandButton.1"...) named CommandButton1, CommandButton2...</summary>
        public OLEObject Add(object ClassType = null)
        {
            string progId = Convert.ToString(ClassType);
            string[] parts = progId.Split('.');
            string prefix = parts.Length > 1 ? parts[1] : progId;
            int n = 1;
            while (sheet.Shapes.Contains(prefix + n))
            {
                n++;
            }
            // Left, Top, Width and Height cannot be passed here as they can to Excel's Add, so
            // each control starts at the top-left corner of the sheet, 72 by 24 points.
            Shape shape = sheet.Shapes.Add(MsoShapeType.msoOLEControlObject, prefix + n, 0, 0, 72, 24);
            shape.Control = new OLEObject.ActiveXControl(progId);
            return new OLEObject(shape);
        }
    }

    /// <summary>An ActiveX control on a sheet; it is also one of the sheet's Shapes.</summary>
    public class OLEObject
    {
        private readonly Shape shape;

        internal OLEObject(Shape shape)
        {
            this.shape = shape;
        }

        public object Placement
        {
            get { return shape.Placement; }
            set { shape.Placement = (XlPlacement)value; }
        }

        public double Left
        {
            get { return shape.Left; }
            set { shape.Left = (float)value; }
        }

        public double Top
        {
            get { return shape.Top; }
            set { shape.Top = (float)value; }
        }

        public double Width
        {
            get { return shape.Width; }
            set { shape.Width = (float)value; }
        }

        public double Height
        {
            get { return shape.Height; }
            set { shape.Height = (float)value; }
        }

        public string Name
        {
            get { return shape.Name; }
            set { shape.Name = value; }
        }

        /// <summary>The control itself; the add-in sets its properties by reflection, with string values.</summary>
        public object Object => shape.Control;

        public class ActiveXControl
        {
            internal ActiveXControl(string progId)
            {
                ProgId = progId;
            }

            public string ProgId { get; }

            public object Caption { get; set; }

            public object FontSize { get; set; }

            public object Value { get; set; }

            public object BorderStyle { get; set; }
        }
    }
}
