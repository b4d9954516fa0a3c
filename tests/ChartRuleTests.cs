/*
 * Checks chart and element rules without the editor window. Elements are made by palette name
 * through Glb.CreateElement, then sized and centred by Placed and added to a ChartImage. They are
 * then drawn, reordered, copied, sorted, saved or reloaded, with Pixels counting coloured pixels
 * in the resulting bitmaps. The metafile test runs this assembly's Main in a separate mono process
 * and judges it by its exit code.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using Xunit;

namespace Smarcha.Tests
{
    public class ChartRuleTests
    {
        /// <summary>
        /// Sizing comes before SetPosition, since the handle points are worked out from fWidth and
        /// fHeight, as the anchor test shows. Handle 8 is the centre, so (x, y) becomes the
        /// element's middle.
        /// </summary>
        private static ElementModel Placed(string name, float x, float y)
        {
            ElementModel em = Glb.CreateElement(name, "", "none");
            em.SetInitialSize("main");
            em.SetPosition(8, new PointF(x, y));
            return em;
        }

        /// <summary>
        /// Right and Bottom are exclusive, so a 100 by 100 area checks 10000 pixels. The area has
        /// to lie inside the bitmap, because GetPixel throws for points outside it.
        /// </summary>
        private static int Pixels(Bitmap bmp, Rectangle area, Func<Color, bool> match)
        {
            int n = 0;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (match(bmp.GetPixel(x, y))) n++;
            return n;
        }

        [Fact]
        public void EveryPaletteShapeIsCreatedByNameAndDrawn()
        {
            string[] names = { "Triangle", "Ellipse", "Rectangle", "Circle", "Square", "Pentagon", "Hexagon", "Octagon",
                "Right Triangle", "Cylinder", "Rounded Rectangle", "Arrow Left", "Preparation", "Process", "Decision",
                "Document", "Merge", "Input", "Manual Operation", "Line", "Arrow Line", "Package", "Object", "Note",
                "Generalization", "Aggregation", "Composition", "Use Case", "Message" };
            foreach (string name in names)
            {
                ElementModel em = Placed(name, 50, 50);
                using (Bitmap bmp = new Bitmap(100, 100))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    em.ShowOnMain(g, false);
                    Assert.Equal(name, em.strName);
                    // The shape is centred at (50, 50). More than 20 non-white pixels counts as
                    // drawn, and the name labels which of the 29 shapes failed.
                    Assert.True(Pixels(bmp, new Rectangle(0, 0, 100, 100), c => c.ToArgb() != Color.White.ToArgb()) > 20, name);
                }
            }
        }

        [Fact]
        public void CopyAndReopenKeepAUmlMessageWithItsArrow()
        {
            ChartImage ci = new ChartImage(600, 450);
            ElementMessage msg = (ElementMessage)Placed("Message", 200, 100);
            ci.Add(msg);

            // Copy fills alClipboard, and the ChartImage(ci) constructor builds a second chart
            // from this one; both must keep the message's arrow start point.
            ci.Copy();
            ChartImage reopened = new ChartImage(ci);

            Assert.Equal(msg.eleArrow.p1, ((ElementMessage)ci.alClipboard[0]).eleArrow.p1);
            Assert.Equal(msg.eleArrow.p1, ((ElementMessage)reopened.alElementShown[0]).eleArrow.p1);
        }

        [Fact]
        public void MoveUpAndDownStopAtTheEndsAndSwapTheDrawingOrder()
        {
            ChartImage ci = new ChartImage(600, 450);
            ElementModel a = Placed("Rectangle", 100, 100);
            ElementModel b = Placed("Circle", 200, 100);
            ci.Add(a);
            ci.Add(b);
            ci.blSaved = true;

            // b is already last and a already first, so both calls change nothing and must leave
            // blSaved true.
            ci.MoveUp(b);
            ci.MoveDown(a);
            Assert.Equal(new object[] { a, b }, ci.alElementShown.ToArray());
            Assert.True(ci.blSaved);

            // Moving a up swaps it past b, raises its iZ above b's and marks the chart unsaved.
            ci.MoveUp(a);
            Assert.Equal(new object[] { b, a }, ci.alElementShown.ToArray());
            Assert.True(a.iZ > b.iZ);
            Assert.False(ci.blSaved);
        }

        [Fact]
        public void EachAnchorHandleStaysWhereItIsPlaced()
        {
            foreach (string name in new[] { "Message", "Aggregation", "Composition", "Generalization", "Arrow Line" })
            {
                ElementModel em = Placed(name, 100, 100);
                float w = em.fWidth, h = em.fHeight;

                // POS_RIGHT puts the middle of the right edge on the point. With w 80 and h 40,
                // pPos[0], the top-left corner, becomes (120, 80) and the centre becomes (160,
                // 100).
                em.SetPosition(ElementModel.POS_RIGHT, new PointF(200, 100));
                Assert.Equal(new PointF(200 - w, 100 - h / 2), em.pPos[0]);
                Assert.Equal(new PointF(200 - w / 2, 100), em.pPos[8]);

                // POS_LEFT_DOWN puts the bottom-left handle pPos[6] on the point, so the centre
                // lands w/2 to the right of it and h/2 above it.
                em.SetPosition(ElementModel.POS_LEFT_DOWN, new PointF(200, 100));
                Assert.Equal(new PointF(200, 100), em.pPos[6]);
                Assert.Equal(new PointF(200 + w / 2, 100 - h / 2), em.pPos[8]);
            }
        }

        [Fact]
        public void TurningOnTheCentreAndWritingXmlLeaveTheElementWhole()
        {
            ElementModel em = Placed("Rectangle", 100, 100);
            em.SetZ(30);

            // The pointer for the handle-9 rotation sits exactly on the centre (100, 100).
            // Afterwards SaveAsXMLElement must still write a child named after the element,
            // holding iZ 30.
            em.RotateByHandler9(new Point(100, 100));
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlElement root = doc.CreateElement("Chart");
            em.SaveAsXMLElement(ref doc, ref root);

            Assert.Equal("30", root.SelectSingleNode("Rectangle/iZ").InnerText);
        }

        [Fact]
        public void SortingEndsWhateverTheDepthsAndSendToBackGivesTheLowestDepth()
        {
            ChartImage ci = new ChartImage(600, 450);
            ElementModel a = Placed("Rectangle", 100, 100);
            ElementModel b = Placed("Rectangle", 110, 100);
            ci.Add(a);
            ci.Add(b);
            // Sorting runs on a background thread with a five-second join, so a sort that never
            // ends fails the test instead of hanging the run. Sorted by depth, a at 20000 ends up
            // after b.
            a.SetZ(20000);
            Thread sort = new Thread(ci.SortElement) { IsBackground = true };
            sort.Start();
            Assert.True(sort.Join(5000));
            Assert.Equal(new object[] { b, a }, ci.alElementShown.ToArray());

            // SendToBack gives a the lowest depth, so the next sort puts it first. At (105, 100)
            // both rectangles overlap, and the hit test returns b, the one later in the list.
            ci.SendToBack(a);
            ci.SortElement();
            Assert.Equal(new object[] { a, b }, ci.alElementShown.ToArray());
            Assert.Same(b, ci.FindElementByPosition(new Point(105, 100)));
        }

        [Fact]
        public void AFailedSaveLeavesTheChartUnsaved()
        {
            ChartImage ci = new ChartImage(600, 450);
            ci.Add(Placed("Rectangle", 100, 100));

            // The folder does not exist. Save is expected to return without throwing and to leave
            // blSaved false.
            ci.Save(Path.GetTempPath() + "no-such-folder/chart.smc");

            Assert.False(ci.blSaved);
        }

        [Fact]
        public void FontColourIsSavedWithTheChartAndPaintsTheText()
        {
            string file = Path.Combine(Path.GetTempPath(), "smarcha-colour.smc");
            ChartImage ci = new ChartImage(600, 450);
            ElementModel em = Placed("Rectangle", 100, 60);
            em.strText = "WWWW";
            ci.Add(em);
            // The colour set on the chart must reach the element, survive SaveSmc and LoadSmcSoap,
            // and paint red text. The loose R, G and B bounds below admit anti-aliased edge
            // pixels.
            ci.SetFontColor(Color.Red);
            ci.SaveSmc(file);

            ElementModel back = (ElementModel)new ChartImage(new Misc().LoadSmcSoap(file)).alElementShown[0];
            using (Bitmap bmp = new Bitmap(200, 120))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                back.ShowText(g);
                Assert.Equal(Color.Red.ToArgb(), back.clrFont.ToArgb());
                Assert.True(Pixels(bmp, new Rectangle(0, 0, 200, 120), c => c.R > 200 && c.G < 100 && c.B < 100) > 5);
            }
        }

        [Fact]
        public void PicturesCarryTheWatermarkOnlyWhileUnregistered()
        {
            string file = Path.Combine(Path.GetTempPath(), "smarcha-watermark.png");
            ChartImage ci = new ChartImage(300, 100);
            // Glb.IsRegistered is process-wide, so the finally block restores its value for the
            // tests that follow.
            bool registered = Glb.IsRegistered;
            try
            {
                foreach (bool reg in new[] { false, true })
                {
                    Glb.IsRegistered = reg;
                    ci.Save(file);
                    using (Bitmap bmp = new Bitmap(file))
                    {
                        // Only the bottom-right strip is checked, x 150 to 300 and y 70 to 100 of
                        // the 300 by 100 picture. It must hold marks exactly while the program is
                        // unregistered.
                        int marks = Pixels(bmp, new Rectangle(150, 70, 150, 30), c => c.ToArgb() != Color.White.ToArgb());
                        Assert.Equal(!reg, marks > 0);
                    }
                }
            }
            finally
            {
                Glb.IsRegistered = registered;
            }
        }

        [Fact]
        public void MetafileExportReleasesItsDeviceContext()
        {
            string file = Path.Combine(Path.GetTempPath(), "smarcha-vector.emf");
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Smarcha.Tests.exe");
            // The paths are quoted so any spaces in them survive. The test passes only on exit
            // code 0 and an existing file.
            Process export = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + file + "\"") { UseShellExecute = false });
            export.WaitForExit();

            Assert.Equal(0, export.ExitCode);
            Assert.True(File.Exists(file));
        }

        /// <summary>
        /// Exports a chart to the metafile args[0] in a process of its own: there, as in the
        /// editor, an error on the finalizer thread ends the process, which the test host hides.
        /// </summary>
        public static int Main(string[] args)
        {
            ChartImage ci = new ChartImage(300, 100);
            ci.Add(Placed("Ellipse", 100, 50));
            // The export thread is joined before the forced collection, so the objects it left
            // behind are finalized while the process is still running. Main returns 0 only if it
            // gets that far.
            Thread export = new Thread(delegate () { ci.Save(args[0]); });
            export.Start();
            export.Join();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return 0;
        }
    }
}
