/*
 * Checks smaller forms and helpers: the material picker's picture, caption and default, progress
 * clamping, the component form and panel, the Screen box drawing and mode state, and the printed
 * output of the library example. Call invokes non-public instance methods found on a given type
 * and unwraps the reflection exception, so assertions see the real exception type.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Tables;
using XFrame2d;
using Screen = App.Tables.Screen;
using Xunit;

namespace App.Tests
{
    public class DialogTests
    {
        static object Call(object target, Type type, string name, params object[] args)
        {
            try
            {
                // The method is looked up on the type passed in, which is how the protected OnLoad
                // declared on UserControl is reached for a ComponentPanel.
                return type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwraps the exception so that Assert.Throws matches the exception the method
                // itself raised.
                throw e.InnerException;
            }
        }

        [Fact]
        public void MaterialPickerShowsThePictureOfTheChosenMaterial()
        {
            using (var dialog = new MaterialPickerDialog())
            {
                PictureBox picture = dialog.Controls.OfType<PictureBox>().Single();
                // The picker's group index is set from the MaterialType value, so the group order
                // has to follow the enum. Concrete shows a picture, while Timber shows none.
                dialog.MaterialGroup.SelectedIndex = (int)MaterialType.Concrete;
                Assert.Equal(MaterialType.Concrete, dialog.SelectedMaterial);
                Assert.Same(MaterialImages.concrete_med, picture.Image);
                dialog.MaterialGroup.SelectedIndex = (int)MaterialType.Timber;
                Assert.Equal(MaterialType.Timber, dialog.SelectedMaterial);
                Assert.Null(picture.Image);
            }
        }

        [Fact]
        public void MaterialPickerTakesItsCaptionsFromTheLanguageTableAndClosesWithOk()
        {
            using (var dialog = new MaterialPickerDialog())
            {
                string caption = null;
                // The Shown handler captures the caption and clicks the accept button, so
                // ShowDialog returns without any user input; the default choice is Steel.
                dialog.Shown += (s, e) =>
                {
                    caption = dialog.Text;
                    dialog.AcceptButton.PerformClick();
                };
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(AppState.Session.Language.GetText(363), caption);
                Assert.NotEqual("", caption);
                Assert.Equal(MaterialType.Steel, dialog.SelectedMaterial);
            }
        }

        [Fact]
        public void ProgressIsClampedToTheBar()
        {
            using (var dialog = new ProgressDialog())
            {
                ProgressBar bar = dialog.Controls.OfType<ProgressBar>().Single();
                // Values are clamped to 0..100: 130 shows as 100 and -5 shows as 0, while the
                // message text is passed through.
                dialog.SetProgress(130, "busy");
                Assert.Equal(100, bar.Value);
                Assert.Equal("busy", dialog.MessageEdit.Text);
                dialog.SetProgress(-5, "start");
                Assert.Equal(0, bar.Value);
            }
        }

        [Fact]
        public void ComponentFormOpensAsDialogAndCloses()
        {
            using (var form = new ComponentForm())
            {
                // Setting DialogResult while the form is shown closes the modal form, and
                // ShowDialog returns that value.
                form.Shown += (s, e) => form.DialogResult = DialogResult.Cancel;
                Assert.Equal(DialogResult.Cancel, form.ShowDialog());
            }
        }

        [Fact]
        public void ComponentPanelChecksItsModuleOnFirstLoadOnly()
        {
            using (var panel = new ComponentPanel())
            {
                panel.FrameModule = new Module203();
                // After the first load, clearing the module and loading again does not throw. A
                // fresh panel with no module throws NullReferenceException on its first load.
                Call(panel, typeof(UserControl), "OnLoad", EventArgs.Empty);
                panel.FrameModule = null;
                Call(panel, typeof(UserControl), "OnLoad", EventArgs.Empty);
            }
            using (var panel = new ComponentPanel())
                Assert.Throws<NullReferenceException>(() => Call(panel, typeof(UserControl), "OnLoad", EventArgs.Empty));
        }

        [Fact]
        public void ClampToLimitsLetsTheMaximumWin()
        {
            using (var panel = new ComponentPanel())
            {
                // The minimum 10 lies above the maximum 8; the value 5 ends at 8, so the maximum
                // is applied last.
                var ligger = new Ligger { m_shor = 5, m_shor_min = 10, m_shor_max = 8 };
                Call(panel, typeof(ComponentPanel), "ClampToLimits", ligger);
                Assert.Equal(8, ligger.m_shor);
            }
        }

        [Fact]
        public void ScreenDrawsItsBoxAndSetsItsState()
        {
            using (var bitmap = new Bitmap(100, 100))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                var screen = new Screen(graphics);
                screen.Draw(10, 10, 50, 30);
                graphics.Flush();
                // Black pixels at x 10 and x 60 show that the box spans 10 to 10 + 50. The point
                // (80, 80) outside it keeps the new bitmap's transparent alpha of 0.
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(10, 25).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(60, 25).ToArgb());
                Assert.Equal(0, bitmap.GetPixel(80, 80).A);
                screen.SetMode((Screen.Mode)3);
                Assert.Equal(2, screen.state);
                screen.SetMode((Screen.Mode)0);
                Assert.Equal(0, screen.state);
            }
        }

        [Fact]
        public void LibraryExampleRunsAndPrintsItsValues()
        {
            // Console output is redirected to a StringWriter and restored in finally, even if Main
            // throws.
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                LibraryExample.Program.Main(new string[0]);
            }
            finally
            {
                Console.SetOut(console);
            }
            string text = output.ToString();
            Assert.Contains("fctm 2.90 MPa", text);
            Assert.Contains("fyd 434.8 MPa", text);
            Assert.Contains("largest bar 16 mm", text);
            Assert.Contains("pressure 0.9375 kN/m2", text);
            Assert.Contains("fm,k 24 MPa, rho_k 350 kg/m3", text);
            Assert.Contains("160 x 300 mm, R30: 189 C", text);
        }
    }
}
