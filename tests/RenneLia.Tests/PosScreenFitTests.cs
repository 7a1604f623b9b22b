/*
 * Opens the POS sales window inside a main window sized to 1366 by 768 and reads the on-screen
 * rectangles of the payment side's buttons, pay modes and buyer boxes, looking each control up by
 * its field name. It then closes the window and checks two things: every rectangle lies wholly
 * inside the main window's client area, and the save-only button ends before the close button
 * begins. The rectangles are filled inside the UI callback but asserted only after it returns, so
 * they are declared outside it and start as empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenneLia.InventoryForms.SalesForm;
using RenneLia.SalesUserControls;
using RenneLia.UI;
using Xunit;

namespace RenneLia.Tests
{
    /// <summary>
    /// The POS screen (frmPOSSales / ctlPOSSales) in a 1366x768 main window: its payment side's
    /// buttons, pay modes and buyer boxes lie inside the window, the buttons side by side.
    /// </summary>
    [Collection("program database")]
    public class PosScreenFitTests
    {
        public PosScreenFitTests(ProgramDatabase database)
        {
            // Each test starts from a logged-in session on the shared program database.
            database.LogIn(new DateTime(2026, 9, 18));
        }

        [Fact]
        public void ThePosPaymentSideFitsA1366By768Window()
        {
            Rectangle window = Rectangle.Empty, savePrint = Rectangle.Empty, saveOnly = Rectangle.Empty, close = Rectangle.Empty, cash = Rectangle.Empty, card = Rectangle.Empty;
            Rectangle wallet = Rectangle.Empty, refNumber = Rectangle.Empty, customerName = Rectangle.Empty, address = Rectangle.Empty;
            Ui.InTabWindow(() =>
            {
                // The window is set to Normal before Bounds because a maximised form does not take
                // a new Bounds as its shown size, and the test would then measure at the display's
                // size.
                UIGlobalVariables.Window.WindowState = FormWindowState.Normal;
                UIGlobalVariables.Window.Bounds = new Rectangle(0, 0, 1366, 768);
                var form = (frmPOSSales)WindowManager.OpenWindow(WindowManager.WindowInstances.POSSales, true);
                var control = Ui.Field<ctlPOSSales>(form, "salesPOSControl");
                // Lets pending layout and paint messages run so that the controls sit at their
                // final positions before they are measured.
                Application.DoEvents();
                Func<string, Rectangle> onScreen = name =>
                {
                    Control c = Ui.Field<Control>(control, name);
                    // The client rectangle is turned into screen coordinates so that controls
                    // inside different containers can be compared with each other and with the
                    // window.
                    return c.RectangleToScreen(c.ClientRectangle);
                };
                // The window is measured by its client area, not its outer bounds, so a control
                // under the title bar or border counts as outside.
                window = UIGlobalVariables.Window.RectangleToScreen(UIGlobalVariables.Window.ClientRectangle);
                savePrint = onScreen("lblSavePrint");
                saveOnly = onScreen("btnSaveOnly");
                close = onScreen("btnClose");
                cash = onScreen("rbCash");
                card = onScreen("rbCard");
                wallet = onScreen("rbWallet");
                refNumber = onScreen("txtPayRefNumber");
                customerName = onScreen("txtCustomerName");
                address = onScreen("txtAddress");
                form.Close();
            });

            foreach (Rectangle shown in new[] { savePrint, saveOnly, close, cash, card, wallet, refNumber, customerName, address })
            {
                // Rectangle.Contains needs the whole rectangle inside, so a control clipped by
                // even one pixel fails; the message shows both rectangles.
                Assert.True(window.Contains(shown), shown + " lies outside the window " + window);
            }
            // Right is exclusive, so buttons whose edges touch (Right equal to Left) pass and any
            // overlap fails.
            Assert.True(saveOnly.Right <= close.Left, "Close " + close + " covers Save " + saveOnly);
        }
    }
}
