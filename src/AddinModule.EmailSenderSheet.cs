using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Vbe.Interop;
using System.Drawing;
using System.Windows.Forms;
using System;
using AddinExpress.MSO;
using System.Xml;
using nortaLix.Utils;

namespace nortaLix {
	/// <summary>
	/// AddinExpress MS OFFICE DESIGNER ADD-IN for .NET
	/// </summary>
	public partial class AddinModule : AddinExpress.MSO.ADXAddinModule
	{
        private void LoadTableData(Microsoft.Office.Interop.Excel.Worksheet shtEmailSender)
        {
            XmlDocument doc = new XmlDocument();
            string xmlData = Properties.Resources.EmailSender;
            doc.LoadXml(xmlData);

            XmlElement worksheet = (XmlElement)doc.GetElementsByTagName("Worksheet")[0];
            XmlElement table = (XmlElement)worksheet.GetElementsByTagName("Table")[0];
            XmlElement styles = (XmlElement)worksheet.GetElementsByTagName("Style")[0];

            XmlNodeList columns = table.GetElementsByTagName("Column");
            XmlNodeList rows = table.GetElementsByTagName("Row");

            // set column widths
            var columnIndex = 1;
            foreach (XmlElement column in columns)
            {
                Range rangeColumn = (Range)shtEmailSender.Columns[columnIndex];
                rangeColumn.Cells.Borders.LineStyle = XlLineStyle.xlContinuous;
                rangeColumn.Cells.Borders.Color = XLUtils.ColorToOle(Color.White);
                string columnHidden = column.GetAttribute("ss:Hidden");
                string columnWidth = column.GetAttribute("ss:ColumnWidth");
                if (columnHidden == "1")
                {
                    rangeColumn.Columns.Hidden = true;
                }
                if (columnWidth != "")
                {
                    try
                    {
                        rangeColumn.Columns.ColumnWidth = columnWidth;
                    }
                    catch // too large cell width
                    {
                        rangeColumn.Columns.ColumnWidth = "255";
                    }
                }
                columnIndex++;
            }

            // set row heights
            var rowIndex = 1;
            foreach (XmlElement row in rows)
            {
                Range rangeRow = (Range)shtEmailSender.Rows[rowIndex];
                rangeRow.Cells.Borders.LineStyle = XlLineStyle.xlContinuous;
                rangeRow.Cells.Borders.Color = XLUtils.ColorToOle(Color.White);
                string rowHeight = row.GetAttribute("ss:Height");
                if (rowHeight != "")
                {
                    rangeRow.RowHeight = rowHeight;
                }

                columnIndex = 1;
                foreach (XmlElement cell in row.GetElementsByTagName("Cell"))
                {
                    if (columnIndex == 1)
                    {
                        string cellIndex = cell.GetAttribute("ss:Index");
                        if (cellIndex != "")
                        {
                            columnIndex = Convert.ToInt32(cellIndex);
                        }
                    }

                    XmlNode cellData = XmlUtils.GetFirstNodeByTagName(cell, "Data");
                    string cellValue = "";
                    if (cellData != null)
                    {
                        cellValue = cellData.InnerText;
                    }

                    Range rangeCell = (Range)shtEmailSender.Cells[rowIndex, columnIndex];
                    if (cellValue != "")
                    {
                        rangeCell.Value = cellValue;
                    }
                    string cellMergeAcross = cell.GetAttribute("ss:MergeAcross");
                    if (cellMergeAcross != "")
                    {
                        int mergeAcross = Convert.ToInt32(cellMergeAcross);
                        rangeCell = shtEmailSender.Range[rangeCell, rangeCell.Offset[0, mergeAcross]];
                        rangeCell.Merge();
                        columnIndex += mergeAcross;
                    }
                    string cellStyle = cell.GetAttribute("ss:StyleID");
                    if (cellStyle != "")
                    {
                        // style tags
                        XmlElement sstyle = XmlUtils.GetElementById(doc, cellStyle);

                        XmlElement fnt = XmlUtils.GetFirstElementByTagName(sstyle, "Font");
                        if (fnt != null)
                        {
                            string fontName = fnt.GetAttribute("ss:FontName");
                            string fontFamily = fnt.GetAttribute("ss:Family");
                            string fontSize = fnt.GetAttribute("ss:Size");
                            string fontColor = fnt.GetAttribute("ss:Color");
                            if (fontName != "")
                            {
                                rangeCell.Font.Name = fontName;
                            }
                            if (fontSize != "")
                            {
                                rangeCell.Font.Size = fontSize;
                            }
                            if (fontColor != "")
                            {
                                rangeCell.Font.Color = XLUtils.ColorStringToOle(fontColor);
                            }
                        }

                        XmlElement alignment = XmlUtils.GetFirstElementByTagName(sstyle, "Alignment");
                        if (alignment != null)
                        {
                            string horizontal = alignment.GetAttribute("ss:Horizontal");
                            string vertical = alignment.GetAttribute("ss:Vertical");
                            string indent = alignment.GetAttribute("ss:Indent");
                            if (horizontal == "Left")
                            {
                                rangeCell.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                            }
                            else if (horizontal == "Center")
                            {
                                rangeCell.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            }
                            else if (horizontal == "Right")
                            {
                                rangeCell.HorizontalAlignment = XlHAlign.xlHAlignRight;
                            }
                            if (vertical == "Top")
                            {
                                rangeCell.VerticalAlignment = XlVAlign.xlVAlignTop;
                            }
                            else if (vertical == "Center")
                            {
                                rangeCell.VerticalAlignment = XlVAlign.xlVAlignCenter;
                            }
                            else if (vertical == "Bottom")
                            {
                                rangeCell.VerticalAlignment = XlVAlign.xlVAlignBottom;
                            }
                            if (indent != "")
                            {
                                int indentSize = Convert.ToInt32(indent);
                                rangeCell.InsertIndent(indentSize);
                            }
                        }

                        XmlElement borders = XmlUtils.GetFirstElementByTagName(sstyle, "Borders");
                        if (borders != null)
                        {
                            foreach (XmlElement border in borders.GetElementsByTagName("Border"))
                            {
                                string position = border.GetAttribute("ss:Position");
                                string lineStyle = border.GetAttribute("ss:LineStyle");
                                string weight = border.GetAttribute("ss:Weight");
                                string color = border.GetAttribute("ss:Color");
                                Border currentBorder = rangeCell.Borders[XLUtils.GetBorderIndex(position)];
                                currentBorder.LineStyle = XLUtils.GetLineStyle(lineStyle);
                                if (weight != "")
                                {
                                    currentBorder.Weight = XLUtils.GetBorderWeight(weight);
                                }
                                currentBorder.Color = XLUtils.ColorStringToOle(color);
                            }
                        }

                        XmlElement interior = XmlUtils.GetFirstElementByTagName(sstyle, "Interior");
                        if (interior != null)
                        {
                            string color = interior.GetAttribute("ss:Color");
                            string pattern = interior.GetAttribute("ss:Pattern");
                            rangeCell.Interior.Color = XLUtils.ColorStringToOle(color);
                            rangeCell.Interior.Pattern = XLUtils.GetPattern(pattern);
                        }
                    }
                    columnIndex++;
                }


                rowIndex++;
            }

            ((Range)shtEmailSender.Columns["H:XFD"]).Columns.Hidden = true;
            ((Range)shtEmailSender.Rows["25:1048576"]).Rows.Hidden = true;
            shtEmailSender.Application.ActiveWindow.ScrollRow = 1;
            shtEmailSender.Application.ActiveWindow.SplitRow = 2;
            shtEmailSender.Application.ActiveWindow.FreezePanes = true;
        }

        private Microsoft.Office.Interop.Excel.OLEObject AddOLEObject(Microsoft.Office.Interop.Excel.Worksheet sht, string classtype, float left, float top, float width, float height)
        {
            Microsoft.Office.Interop.Excel.OLEObject obj = (sht.OLEObjects() as Microsoft.Office.Interop.Excel.OLEObjects).Add(classtype);
            obj.Placement = XlPlacement.xlMoveAndSize;
            obj.Left = left;
            obj.Top = top;
            obj.Width = width;
            obj.Height = height;
            return obj;
        }

        private void SetPropertyToOLEObject(object obj, string property, object value)
        {
            object Object = obj.GetType().InvokeMember("Object", System.Reflection.BindingFlags.GetProperty, null, obj, null);
            Object.GetType().InvokeMember(property, System.Reflection.BindingFlags.SetProperty, null, Object, new[] { value });
        }

        private Microsoft.Office.Interop.Excel.Shape AddShape(Microsoft.Office.Interop.Excel.Worksheet sht, Microsoft.Office.Core.MsoAutoShapeType type, float left, float top, float width, float height)
        {
            Microsoft.Office.Interop.Excel.Shape shape = sht.Shapes.AddShape(type, left, top, width, height);
            shape.Placement = XlPlacement.xlMoveAndSize;
            return shape;
        }
       private Microsoft.Office.Interop.Excel.Shape AddFormControl(Microsoft.Office.Interop.Excel.Worksheet sht, Microsoft.Office.Interop.Excel.XlFormControl type, int left, int top, int width, int height)
        {
            Microsoft.Office.Interop.Excel.Shape shape = sht.Shapes.AddFormControl(type, left, top, width, height);
            shape.Placement = XlPlacement.xlMoveAndSize;
            return shape;
        }

        private void LoadControls(Microsoft.Office.Interop.Excel.Worksheet shtEmailSender)
        {
            Microsoft.Office.Interop.Excel.Shape shpgbxMain = AddFormControl(shtEmailSender, Microsoft.Office.Interop.Excel.XlFormControl.xlGroupBox, 174, 11, 154, 59);
            shpgbxMain.TextFrame.Characters().Text = "";
            shpgbxMain.Name = "gbxMain";

            Microsoft.Office.Interop.Excel.Shape shpoptSendEmailWithOutlook = AddFormControl(shtEmailSender, Microsoft.Office.Interop.Excel.XlFormControl.xlOptionButton, 187, 19, 129, 19);
            shpoptSendEmailWithOutlook.TextFrame.Characters().Text = "Send email with Outlook";
            shpoptSendEmailWithOutlook.Name = "optSendEmailWithOutlook";
            (shpoptSendEmailWithOutlook.OLEFormat.Object as Microsoft.Office.Interop.Excel.OptionButton).Value = true;
            Microsoft.Office.Interop.Excel.Shape shpoptCreateDraftinOutlook = AddFormControl(shtEmailSender, Microsoft.Office.Interop.Excel.XlFormControl.xlOptionButton, 187, 43, 129, 22);
            shpoptCreateDraftinOutlook.TextFrame.Characters().Text = "Create draft in Outlook";
            shpoptCreateDraftinOutlook.Name = "optCreateDraftinOutlook";

            Microsoft.Office.Interop.Excel.OLEObject objbtnSendEmail = AddOLEObject(shtEmailSender, "Forms.CommandButton.1", 338.25f, 20.25f, 104.25f, 26.8f);
            SetPropertyToOLEObject(objbtnSendEmail, "Caption", "Run");
            objbtnSendEmail.Name = "btnSendEmail";

            Microsoft.Office.Interop.Excel.Shape shptxtComment1 = AddShape(shtEmailSender, Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 336f, 54f, 300f, 21.75f);
            shptxtComment1.TextFrame.Characters().Text = "For more VBA Automation visit priridor.example";
            shptxtComment1.Fill.ForeColor.RGB = (int)(255.0 + 255.0 * 256.0 + 255.0 * 256.0 * 256.0);
            shptxtComment1.Fill.BackColor.RGB = (int)(255.0 + 255.0 * 256.0 + 255.0 * 256.0 * 256.0);
            shptxtComment1.Line.ForeColor.RGB = (int)(255.0 + 255.0 * 256.0 + 255.0 * 256.0 * 256.0);
            shptxtComment1.Line.BackColor.RGB = (int)(255.0 + 255.0 * 256.0 + 255.0 * 256.0 * 256.0);
            shptxtComment1.TextFrame2.TextRange.Font.Fill.ForeColor.RGB = (int)(0.0 + 0.0 * 256.0 + 0.0 * 256.0 * 256.0);
            shptxtComment1.Name = "txtComment1";

            Microsoft.Office.Interop.Excel.OLEObject objbtnAddSendTo = AddOLEObject(shtEmailSender, "Forms.CommandButton.1", 99.75f, 108.75f, 21f, 20.25f);
            SetPropertyToOLEObject(objbtnAddSendTo, "Caption", "+");
            objbtnAddSendTo.Name = "btnAddSendTo";

            Microsoft.Office.Interop.Excel.OLEObject objbtnAddCC = AddOLEObject(shtEmailSender, "Forms.CommandButton.1", 99.75f, 143.75f, 21f, 20.25f);
            SetPropertyToOLEObject(objbtnAddCC, "Caption", "+");
            objbtnAddCC.Name = "btnAddCC";

            Microsoft.Office.Interop.Excel.OLEObject objbtnAddBCC = AddOLEObject(shtEmailSender, "Forms.CommandButton.1", 99.75f, 177f, 21f, 20.25f);
            SetPropertyToOLEObject(objbtnAddBCC, "Caption", "+");
            objbtnAddBCC.Name = "btnAddBCC";

            Microsoft.Office.Interop.Excel.OLEObject objchkTables = AddOLEObject(shtEmailSender, "Forms.CheckBox.1", 39f, 489f, 177.5f, 18.75f);
            SetPropertyToOLEObject(objchkTables, "Caption", "Include spreadsheet table in body?");
            SetPropertyToOLEObject(objchkTables, "FontSize", "10");
            objchkTables.Name = "chkTables";
            SetPropertyToOLEObject(objchkTables, "Value", "True");

            Microsoft.Office.Interop.Excel.OLEObject objbtnAddRange = AddOLEObject(shtEmailSender, "Forms.CommandButton.1", 86.25f, 522.75f, 73.5f, 24f);
            SetPropertyToOLEObject(objbtnAddRange, "Caption", "Add");
            objbtnAddRange.Name = "btnAddRange";

            Microsoft.Office.Interop.Excel.OLEObject objbtnRemoveRange = AddOLEObject(shtEmailSender, "Forms.CommandButton.1", 86.25f, 555f, 73.5f, 24f);
            SetPropertyToOLEObject(objbtnRemoveRange, "Caption", "Remove");
            objbtnRemoveRange.Name = "btnRemoveRange";

            Microsoft.Office.Interop.Excel.OLEObject objlstTables = AddOLEObject(shtEmailSender, "Forms.ListBox.1", 178.5f, 519f, 325.5f, 102.75f);
            objlstTables.Name = "lstTables";
            SetPropertyToOLEObject(objlstTables, "BorderStyle", "1");

            Microsoft.Office.Interop.Excel.OLEObject objchkAttachments = AddOLEObject(shtEmailSender, "Forms.CheckBox.1", 39f, 658.5f, 177.5f, 18.75f);
            SetPropertyToOLEObject(objchkAttachments, "Caption", "Send attachment");
            SetPropertyToOLEObject(objchkAttachments, "FontSize", "10");
            objchkAttachments.Name = "chkAttachments";
            SetPropertyToOLEObject(objchkAttachments, "Value", "True");

            Microsoft.Office.Interop.Excel.OLEObject objchkThisWorkbook = AddOLEObject(shtEmailSender, "Forms.CheckBox.1", 97.5f, 693f, 167f, 17.25f);
            SetPropertyToOLEObject(objchkThisWorkbook, "Caption", "This Workbook");
            SetPropertyToOLEObject(objchkThisWorkbook, "FontSize", "10");
            objchkThisWorkbook.Name = "chkThisWorkbook";
            SetPropertyToOLEObject(objchkThisWorkbook, "Value", "True");

            Microsoft.Office.Interop.Excel.OLEObject objoptFullThisWorkbook = AddOLEObject(shtEmailSender, "Forms.OptionButton.1", 147.75f, 733.5f, 60.75f, 19.5f);
            SetPropertyToOLEObject(objoptFullThisWorkbook, "Caption", "Full");
            objoptFullThisWorkbook.Name = "optFullThisWorkbook";
            SetPropertyToOLEObject(objoptFullThisWorkbook, "Value", "True");

            Microsoft.Office.Interop.Excel.OLEObject objoptWorksheets = AddOLEObject(shtEmailSender, "Forms.OptionButton.1", 147.75f, 760.5f, 84.25f, 19.5f);
            SetPropertyToOLEObject(objoptWorksheets, "Caption", "Worksheets");
            objoptWorksheets.Name = "optWorksheets";

            Microsoft.Office.Interop.Excel.OLEObject objchkAsIndividualFiles = AddOLEObject(shtEmailSender, "Forms.CheckBox.1", 247.5f, 762.75f, 203.25f, 20.25f);
            SetPropertyToOLEObject(objchkAsIndividualFiles, "Caption", "Send Worksheets as Individual Files");
            SetPropertyToOLEObject(objchkAsIndividualFiles, "FontSize", "10");
            objchkAsIndividualFiles.Name = "chkAsIndividualFiles";

            Microsoft.Office.Interop.Excel.OLEObject objlstWorksheets = AddOLEObject(shtEmailSender, "Forms.ListBox.1", 185.25f, 787.5f, 270.75f, 72f);
            objlstWorksheets.Name = "lstWorksheets";
            SetPropertyToOLEObject(objlstWorksheets, "BorderStyle", "1");

            Microsoft.Office.Interop.Excel.OLEObject objchkSaveAsPDF = AddOLEObject(shtEmailSender, "Forms.CheckBox.1", 147.75f, 862.5f, 93.75f, 20.25f);
            SetPropertyToOLEObject(objchkSaveAsPDF, "Caption", "Save As PDF");
            SetPropertyToOLEObject(objchkSaveAsPDF, "FontSize", "10");
            objchkSaveAsPDF.Name = "chkSaveAsPDF";

            Microsoft.Office.Interop.Excel.Shape shptxtComment2 = AddShape(shtEmailSender, Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 222.75f, 863.25f, 247.5f, 20.25f);
            shptxtComment2.TextFrame.Characters().Text = "-If sheets are blank pdf may fail to create or open";
            shptxtComment2.Fill.ForeColor.RGB = (int)(255.0 + 255.0 * 256.0 + 255.0 * 256.0 * 256.0);
            shptxtComment2.Fill.BackColor.RGB = (int)(255.0 + 255.0 * 256.0 + 255.0 * 256.0 * 256.0);
            shptxtComment2.Line.ForeColor.RGB = (int)(255.0 + 255.0 * 256.0 + 255.0 * 256.0 * 256.0);
            shptxtComment2.Line.BackColor.RGB = (int)(255.0 + 255.0 * 256.0 + 255.0 * 256.0 * 256.0);
            shptxtComment2.TextFrame2.TextRange.Font.Fill.ForeColor.RGB = (int)(0.0 + 0.0 * 256.0 + 0.0 * 256.0 * 256.0);
            shptxtComment2.Name = "txtComment2";

            Microsoft.Office.Interop.Excel.OLEObject objchkOtherFiles = AddOLEObject(shtEmailSender, "Forms.CheckBox.1", 97.5f, 912.75f, 147f, 17.25f);
            SetPropertyToOLEObject(objchkOtherFiles, "Caption", "Other files");
            SetPropertyToOLEObject(objchkOtherFiles, "FontSize", "10");
            objchkOtherFiles.Name = "chkOtherFiles";
            SetPropertyToOLEObject(objchkOtherFiles, "Value", "True");

            Microsoft.Office.Interop.Excel.OLEObject objbtnAddFile = AddOLEObject(shtEmailSender, "Forms.CommandButton.1", 141f, 954f, 82.5f, 24f);
            SetPropertyToOLEObject(objbtnAddFile, "Caption", "Add File");
            objbtnAddFile.Name = "btnAddFile";

            Microsoft.Office.Interop.Excel.OLEObject objbtnRemoveFile = AddOLEObject(shtEmailSender, "Forms.CommandButton.1", 141f, 986.25f, 82.5f, 24f);
            SetPropertyToOLEObject(objbtnRemoveFile, "Caption", "Remove File");
            objbtnRemoveFile.Name = "btnRemoveFile";

            Microsoft.Office.Interop.Excel.OLEObject objlstOtherFiles = AddOLEObject(shtEmailSender, "Forms.ListBox.1", 237f, 950.25f, 489f, 91.5f);
            objlstOtherFiles.Name = "lstOtherFiles";
            SetPropertyToOLEObject(objlstOtherFiles, "BorderStyle", "1");
        }


    }
}
