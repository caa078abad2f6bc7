/*
 * Drives the image editor dialog and two of its controls through the Gui helpers and checks what
 * the user would see. The add-file test answers each modal picker by filling its path and pressing
 * Open. The marker test calls the mouse handlers directly and reads the dialog's text boxes. The
 * splitter test collects every message the button sends through its callback.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImageEditor.Tests
{
    /// <summary>
    /// Tests in the same xunit collection never run in parallel, so the shared Gui helpers drive
    /// one dialog at a time.
    /// </summary>
    [Collection("Gui")]
    public class PanelTests
    {
        [Fact]
        public void AddFileButtonListsChosenFilesOnce()
        {
            string dir = Gui.NewFolder();
            string a = Gui.MakeImage(dir, "a.png", 20, 10, Color.Red, ImageFormat.Png);
            string b = Gui.MakeImage(dir, "b.png", 20, 10, Color.Red, ImageFormat.Png);
            // The dialog opens with a, so a is already listed before any button press.
            ImageEditorDlg dlg = Gui.Open(null, a);
            // Answers the picker form by typing b into its editable combo box and pressing Open.
            Action<Form> choose = f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = b;
                f.Controls.OfType<Button>().First(c => c.Text == "Open").PerformClick();
            };
            Button add = Gui.Get<Button>(dlg, "AddFileBt");
            Gui.WhileModal(() => add.PerformClick(), choose);
            // Choosing b a second time must not add a second entry, so the list stays {a, b}.
            Gui.WhileModal(() => add.PerformClick(), choose);
            Assert.Equal(new[] { a, b }, Gui.Get<ListBox>(dlg, "FileListBox").Items.Cast<string>().ToArray());
            Gui.Close(dlg);
        }
        [Fact]
        public void DraggingTheMarkerFillsXYAndTheSliderSetsItsAlpha()
        {
            ImageEditorDlg dlg = Gui.Open(null);
            Controls.WMPosController marker = Gui.Find<Controls.WMPosController>(dlg);
            Assert.Equal(new Size(100, 100), marker.Size);
            // The range accepts either rounding of the default alpha.
            Assert.InRange(marker.AlphaValue, 64, 65);
            marker.WMPosController_MouseDown(marker, new MouseEventArgs(MouseButtons.Left, 1, 90, 90, 0));
            marker.WMPosController_MouseMove(marker, new MouseEventArgs(MouseButtons.Left, 0, 95, 95, 0));
            // A press at (90, 90) followed by a 5 px move leaves X at 0.
            Assert.Equal("0", Gui.Get<TextBox>(dlg, "xLocation").Text);
            marker.WMPosController_MouseDown(marker, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            marker.WMPosController_MouseMove(marker, new MouseEventArgs(MouseButtons.Left, 0, 25, 45, 0));
            marker.WMPosController_MouseUp(marker, new MouseEventArgs(MouseButtons.Left, 1, 25, 45, 0));
            // Dragging from (5, 5) to (25, 45) gives X 20 and Y 40, and iLeft follows X.
            Assert.Equal("20", Gui.Get<TextBox>(dlg, "xLocation").Text);
            Assert.Equal("40", Gui.Get<TextBox>(dlg, "yLocation").Text);
            Assert.Equal(20, marker.iLeft);
            // A place set in percent lands at that share of a larger marker control.
            marker.Size = new Size(200, 200);
            marker.iLeft = 50;
            marker.iTop = 50;
            marker.WMPosController_MouseDown(marker, new MouseEventArgs(MouseButtons.Left, 1, 110, 110, 0));
            marker.WMPosController_MouseMove(marker, new MouseEventArgs(MouseButtons.Left, 0, 130, 130, 0));
            // A 20 px move on a 200 px control is 10 points, so 50 becomes 60 on both axes.
            Assert.Equal("60", Gui.Get<TextBox>(dlg, "xLocation").Text);
            Assert.Equal("60", Gui.Get<TextBox>(dlg, "yLocation").Text);
            // Moving the slider must update both the alpha text box and the marker's alpha.
            Gui.Get<TrackBar>(dlg, "TPCtrler").Value = 100;
            Assert.Equal("100", Gui.Get<TextBox>(dlg, "AlphaValue").Text);
            Assert.Equal(100, marker.AlphaValue);
            Gui.Close(dlg);
        }

        [Fact]
        public void SplitterButtonFlipsItsArrowAndTellsItsParent()
        {
            var messages = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>();
            // The callback keeps each message dictionary so later asserts can read the latest one.
            SplitterButton button = new SplitterButton(100, 60, (sender, e) => messages.Add(e.Message));
            button.Orientation = Orientation.Vertical;
            button.toward = Toword.LEFT;
            Form host = new Form();
            host.Controls.Add(button);
            host.Show();
            Image shown = button.Image;
            Assert.NotNull(shown);
            Assert.Equal(shown.Height, button.Height);
            button.PerformClick();
            // The first click swaps in a new image and reports true; the second restores the same
            // object and reports false.
            Assert.NotSame(shown, button.Image);
            Assert.Equal(true, messages.Last()["SPLITTER_BT_CLICK"]);
            button.PerformClick();
            Assert.Same(shown, button.Image);
            Assert.Equal(false, messages.Last()["SPLITTER_BT_CLICK"]);
            // OnMouseEnter is protected, so it is called through reflection.
            typeof(Control).GetMethod("OnMouseEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
            Assert.True(messages.Last().ContainsKey("SPLITTER_BT_MENTER"));
            // The direction set before the orientation: a click still shows the vertical arrow.
            SplitterButton turned = new SplitterButton(100, 60, null);
            turned.toward = Toword.LEFT;
            turned.Orientation = Orientation.Vertical;
            host.Controls.Add(turned);
            turned.PerformClick();
            Assert.Equal(new Size(8, 40), turned.Image.Size);
            Gui.Close(host);
        }
    }
}
