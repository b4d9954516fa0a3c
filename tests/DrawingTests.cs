/*
 * Drives the editor window frmMain as a user would, through the Editor harness. Shapes are dropped
 * from the palette panels, and Drag presses, moves and releases on the canvas in one go. Menu
 * items and tool buttons are clicked, and property text boxes are filled. Each test starts a fresh
 * window in a using block and checks the chart's alElementShown list, the selection, the status
 * and the figures shown in the property panel.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Smarcha.Tests
{
    public class DrawingTests
    {
        [Fact]
        public void DraggingAShapeFromThePaletteCreatesItSelectedWithItsFigures()
        {
            using (frmMain main = Editor.Start())
            {
                // Panel 1, entry 2 is a decision shape. It lands centred on the drop point and
                // selected, with its width of 80 shown in txtW.
                ElementModel em = Editor.Drop(main, 1, 2, 200, 150);

                Assert.IsType<ElementDecision>(em);
                Assert.Single(main.ciImg.alElementShown);
                Assert.True(em.blHighlight);
                Assert.Equal(new PointF(200, 150), em.pPos[8]);
                Assert.Equal("80", Editor.Get<TextBox>(main, "txtW").Text);

                Control panel = Editor.Get<Control>(main, "xpp1");
                // A press at the panel's bottom edge, released over the canvas at (300, 300), must
                // neither add a second element nor move the first.
                Editor.Call(main, "xpp1_MouseDown", panel, new MouseEventArgs(MouseButtons.Left, 1, 1, panel.Height - 2, 0));
                // The canvas point goes to screen coordinates and back into the panel's, because
                // the handler reads the release point relative to the panel.
                Point up = panel.PointToClient(Editor.Get<Control>(main, "picMain").PointToScreen(new Point(300, 300)));
                Editor.Call(main, "xpp1_MouseUp", panel, new MouseEventArgs(MouseButtons.Left, 1, up.X, up.Y, 0));
                Assert.Single(main.ciImg.alElementShown);
                Assert.Equal(new PointF(200, 150), em.pPos[8]);
            }
        }

        [Fact]
        public void ClickingEmptyCanvasClearsTheSelectionAndARubberBandSelectsSeveral()
        {
            using (frmMain main = Editor.Start())
            {
                ElementModel a = Editor.Drop(main, 0, 2, 100, 100);
                Editor.Drop(main, 0, 3, 250, 100);

                // a click on the middle of an unselected element selects it, not a handle of it
                Editor.Drag(main, 100, 100, 100, 100);
                Assert.True(a.blHighlight);
                Assert.Equal(1, main.ciImg.HowManySelected());

                // A click at (500, 400), clear of both shapes, returns to Idle, drops the
                // selection and blanks the width box.
                Editor.Drag(main, 500, 400, 500, 400);
                Assert.Equal(Glb.Status.Idle, main.staPresent);
                Assert.Equal(0, main.ciImg.HowManySelected());
                Assert.Equal("", Editor.Get<TextBox>(main, "txtW").Text);

                // The band from (40, 40) to (320, 180) encloses both shapes, which are centred at
                // (100, 100) and (250, 100).
                Editor.Drag(main, 40, 40, 320, 180);
                Assert.Equal(Glb.Status.SelectedGroup, main.staPresent);
                Assert.Equal(2, main.ciImg.HowManySelected());
            }
        }

        [Fact]
        public void DraggingMovesTheSelectedElements()
        {
            using (frmMain main = Editor.Start())
            {
                ElementModel a = Editor.Drop(main, 0, 2, 100, 100);
                ElementModel b = Editor.Drop(main, 0, 3, 250, 100);
                Editor.Click(main, "mnuEditSelectall");

                // The press lands on a, so the whole selection moves by (60, 40): a's centre goes
                // to (160, 140) and b's to (310, 140).
                Editor.Drag(main, 115, 110, 175, 150);

                Assert.Equal(new PointF(160, 140), a.pPos[8]);
                Assert.Equal(new PointF(310, 140), b.pPos[8]);
                Assert.False(main.ciImg.blSaved);
            }
        }

        [Fact]
        public void HandlesResizeShapesAndMoveLineEnds()
        {
            using (frmMain main = Editor.Start())
            {
                ElementModel shape = Editor.Drop(main, 0, 2, 200, 150);
                // The press is 40 to the right of and 30 below the centre, the bottom-right corner
                // of an 80 by 60 shape. Dragging it by (20, 40) gives 100 by 100.
                Editor.Drag(main, 240, 180, 260, 220);
                Assert.Equal(100, shape.fWidth);
                Assert.Equal(100, shape.fHeight);

                ElementLine line = (ElementLine)Editor.Drop(main, 1, 7, 300, 300);
                // Pressing the line's end handle at (340, 300) moves only that end. The start
                // stays at (260, 300), 40 to the left of the drop point.
                Editor.Drag(main, 340, 300, 380, 340);
                Assert.Equal(new PointF(380, 340), line.pEnd);
                Assert.Equal(new PointF(260, 300), line.pStart);
            }
        }

        [Fact]
        public void TheRotateHandleTurnsTheElementAndShowsTheAngle()
        {
            using (frmMain main = Editor.Start())
            {
                ElementModel em = Editor.Drop(main, 0, 2, 200, 150);

                // The press at (200, 104) is on the rotate handle, 46 above the centre (200, 150).
                // Releasing level with the centre and to its left is a quarter turn, shown as 90.
                Editor.Drag(main, 200, 104, 100, 150);

                Assert.Equal(90, em.fAngle, 3);
                Assert.Equal("90", Editor.Get<TextBox>(main, "txtRotation").Text);
            }
        }

        [Fact]
        public void TheTextToolMakesATextElementWhoseEditBoxSetsItsText()
        {
            using (frmMain main = Editor.Start())
            {
                Editor.Click(main, "tsbText");
                // With the text tool on, a press on the canvas makes an ElementText and shows the
                // rchText box.
                Editor.Call(main, "picMain_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 300, 300, 0));
                RichTextBox box = Editor.Get<RichTextBox>(main, "rchText");
                Assert.IsType<ElementText>(main.eleCurrent);
                Assert.True(box.Visible);

                box.Text = "Start";
                // A click elsewhere ends the edit: the box's text goes into the element and the
                // box is hidden.
                Editor.Drag(main, 500, 420, 500, 420);

                Assert.Equal("Start", ((ElementModel)main.ciImg.alElementShown[0]).strText);
                Assert.False(box.Visible);
            }
        }

        [Fact]
        public void AnInsertedPictureAppearsAtTheCanvasCentre()
        {
            string file = Path.Combine(Path.GetTempPath(), "smarcha-picture.png");
            using (Bitmap bmp = new Bitmap(40, 20))
            {
                bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            using (frmMain main = Editor.Start())
            {
                // SetStatus and FileOk are called directly, so no file dialog opens. The picture's
                // size comes from the file, and its centre is the middle of the canvas, (300,
                // 225).
                Editor.Call(main, "SetStatus", Glb.Status.InsertPicture);
                Editor.Get<OpenFileDialog>(main, "openFileDialog1").FileName = file;
                Editor.Call(main, "openFileDialog1_FileOk", null, new CancelEventArgs());

                ElementModel pic = (ElementModel)main.ciImg.alElementShown[0];
                Assert.Equal(file, pic.imgIndicator);
                Assert.Equal(40, pic.fWidth);
                Assert.Equal(new PointF(300, 225), pic.pPos[8]);

                // A click on empty canvas deselects, a click on the picture selects it, and then
                // it is dragged by (50, 20). The bounds region must follow, so its 40 by 20 box is
                // now centred at (350, 245) with its top-left at (330, 235).
                Editor.Drag(main, 500, 400, 500, 400);
                Editor.Drag(main, 290, 220, 290, 220);
                Editor.Drag(main, 290, 220, 340, 240);
                // GetBounds needs a Graphics, and the one-pixel bitmap is there only to supply
                // one.
                using (Graphics g = Graphics.FromImage(new Bitmap(1, 1)))
                {
                    Assert.Equal(new RectangleF(330, 235, 40, 20), pic.rgnShapeBound.GetBounds(g));
                }
            }
        }

        [Fact]
        public void EditCommandsCopyPasteCutAndDeleteAnyElementTheUmlMessageIncluded()
        {
            using (frmMain main = Editor.Start())
            {
                // Panel 2, entry 7 is the UML message. A line weight of 4, set before copying,
                // must reach the pasted copy's pen.
                Editor.Drop(main, 2, 7, 200, 150);
                Editor.Get<TextBox>(main, "txtElementWeight").Text = "4";
                Editor.Click(main, "mnuEditCopy");
                Editor.Click(main, "tsbPaste");
                Assert.Equal(2, main.ciImg.alElementShown.Count);
                Assert.IsType<ElementMessage>(main.ciImg.alElementShown[1]);
                Assert.Equal(4, ((ElementModel)main.ciImg.alElementShown[1]).penMain.Width);

                Editor.Click(main, "mnuEditSelectall");
                // Cutting both elements empties the chart and leaves two in the clipboard.
                Editor.Click(main, "mnuCtxCut");
                Assert.Empty(main.ciImg.alElementShown);
                Assert.Equal(2, main.ciImg.alClipboard.Count);

                // Two pastes of the same clipboard must give four distinct objects in the chart.
                Editor.Click(main, "mnuCtxPaste");
                Editor.Click(main, "mnuCtxPaste");
                Assert.Equal(4, new System.Collections.Generic.HashSet<object>(main.ciImg.alElementShown.ToArray()).Count);
                Editor.Click(main, "mnuCtxSelectall");
                Editor.Click(main, "mnuCtxDelete");
                Assert.Empty(main.ciImg.alElementShown);
            }
        }

        [Fact]
        public void ContextMenuMovesTheElementOneStepAndTheOrderSurvivesTheNextDrop()
        {
            using (frmMain main = Editor.Start())
            {
                ElementModel a = Editor.Drop(main, 0, 2, 100, 100);
                ElementModel b = Editor.Drop(main, 0, 3, 150, 100);
                ElementModel c = Editor.Drop(main, 0, 4, 200, 100);

                // eleCurrent is set directly to choose the element the context menu acts on.
                // Moving a up swaps it with its neighbour b.
                main.eleCurrent = a;
                Editor.Click(main, "moveUpToolStripMenuItem");
                Assert.Equal(new object[] { b, a, c }, main.ciImg.alElementShown.ToArray());
                main.eleCurrent = c;
                Editor.Click(main, "moveDownToolStripMenuItem");
                Assert.Equal(new object[] { b, c, a }, main.ciImg.alElementShown.ToArray());

                // Dropping a new shape appends it and leaves the reordered list as it was.
                ElementModel d = Editor.Drop(main, 0, 5, 300, 300);
                Assert.Equal(new object[] { b, c, a, d }, main.ciImg.alElementShown.ToArray());

                main.eleCurrent = a;
                // After send-to-back, the next drop must still find a at the front of the list.
                Editor.Click(main, "mnuCtxSendtoback");
                ElementModel e = Editor.Drop(main, 0, 6, 400, 300);
                Assert.Equal(new object[] { a, b, c, d, e }, main.ciImg.alElementShown.ToArray());
            }
        }

        [Fact]
        public void FontControlsApplyToTheSelectedElementsText()
        {
            using (frmMain main = Editor.Start())
            {
                ElementModel em = Editor.Drop(main, 0, 2, 200, 150);
                em.strText = "Label";

                Editor.Click(main, "tsbBold");
                Editor.Click(main, "tsbUnderline");
                Editor.Get<ToolStripComboBox>(main, "tsDDBSize").SelectedItem = "14";
                ToolStripComboBox fonts = Editor.Get<ToolStripComboBox>(main, "tsDDBFont");
                // This picks the last font in the list. The check below compares family names
                // through FontFamily, since the list item is only a name.
                fonts.SelectedIndex = fonts.Items.Count - 1;
                Editor.Get<ColorDialog>(main, "clrDlg").Color = Color.Red;
                // The answer is queued before the click, because tsbFontColor opens the colour
                // dialog modally and the click does not return until the dialog closes.
                Editor.OnDialog(delegate (Form f) { f.DialogResult = DialogResult.OK; });
                Editor.Click(main, "tsbFontColor");

                Assert.True(em.fntFont.Bold && em.fntFont.Underline && !em.fntFont.Italic);
                Assert.Equal(14, em.fntFont.Size);
                Assert.Equal(new FontFamily((string)fonts.SelectedItem).Name, em.fntFont.FontFamily.Name);
                Assert.Equal(Color.Red.ToArgb(), em.clrFont.ToArgb());
            }
        }

        [Fact]
        public void ThePropertyPanelSetsChartAndElementFiguresAndIgnoresBadWeights()
        {
            using (frmMain main = Editor.Start())
            {
                ElementModel em = Editor.Drop(main, 0, 2, 200, 150);

                // A chart width of 700 resizes both the chart and the picMain canvas.
                Editor.Get<TextBox>(main, "txtImageWidth").Text = "700";
                Editor.Get<TextBox>(main, "txtW").Text = "120";
                // txtX sets the left edge pPos[0].X, not the centre.
                Editor.Get<TextBox>(main, "txtX").Text = "50";
                TextBox weight = Editor.Get<TextBox>(main, "txtElementWeight");
                // Weights of 0 and of a non-number are ignored, so the line weight stays 3 until 5
                // is entered.
                weight.Text = "0";
                weight.Text = "thick";
                Assert.Equal(3, em.iLineThicknessMain);
                weight.Text = "5";

                Assert.Equal(700, main.ciImg.fWidth);
                Assert.Equal(700, Editor.Get<Control>(main, "picMain").Width);
                Assert.Equal(120, em.fWidth);
                Assert.Equal(50, em.pPos[0].X);
                Assert.Equal(5, em.iLineThicknessMain);
            }
        }
    }
}
