/*
 * Drives the upgrade-code controls of a live Wizard on the shared UI thread. It covers the key
 * filter on the code box, the Next button's state as the code text changes, and the copy and paste
 * buttons, which go through the system clipboard. Each test builds its own Wizard inside
 * UiThread.Run. Message boxes are answered automatically, and their texts are collected in
 * Messages for the asserts.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace LID57x_ASCII_Bootloader.Tests
{
    /// <summary>
    /// The upgrade-code page. The upgrade code is a purchase check: no test makes a valid one.
    /// </summary>
    public class UpgradeCodeTests
    {
        [Fact]
        public void TheKeyFilterLetsOnlyHexDigitsAndBackspaceThrough()
        {
            UiThread.Run(() =>
            {
                using (Wizard wizard = new Wizard())
                {
                    TextBox code = wizard.Find<TextBox>("tbUpgradeCode");
                    foreach (char key in "09AFaf\b")
                    {
                        KeyPressEventArgs e = new KeyPressEventArgs(key);
                        // Raise calls the control's non-public OnKeyPress, so the form's KeyPress
                        // handler runs as it would for a typed key. Handled set to true means the
                        // key is dropped.
                        Wizard.Raise(code, "KeyPress", e);
                        Assert.False(e.Handled, "key " + (int)key);
                    }
                    // Letters past F, the characters on either side of the digit range ('/' and
                    // ':'), and space must all be stopped.
                    foreach (char key in "gG/: ")
                    {
                        KeyPressEventArgs e = new KeyPressEventArgs(key);
                        Wizard.Raise(code, "KeyPress", e);
                        Assert.True(e.Handled, "key " + (int)key);
                    }
                }
            });
        }

        [Fact]
        public void AFailingCodeLeavesNextDisabledAndAShortCodeDisablesIt()
        {
            UiThread.Run(() =>
            {
                using (Wizard wizard = new Wizard())
                {
                    WizardPage page = wizard.Find<WizardPage>("wizPagDifferentFirmware");
                    TextBox code = wizard.Find<TextBox>("tbUpgradeCode");
                    code.Text = "123456789ABC";
                    // Twelve hex digits is the full length, but a code that fails the check must
                    // still leave Next disabled.
                    Assert.Equal(eWizardButtonState.False, page.NextButtonEnabled);

                    // Next is forced on first, so the following assert proves that eleven digits
                    // switch it off rather than just leave it off.
                    page.NextButtonEnabled = eWizardButtonState.True;
                    code.Text = "12345678901";
                    Assert.Equal(eWizardButtonState.False, page.NextButtonEnabled);
                }
            });
        }

        /// <summary>
        /// The page is never shown, so its buttons are clicked through their Click event.
        /// </summary>
        [Fact]
        public void TheValidationCodeIsCopiedAndOnlyTwelveUpperCaseHexDigitsArePasted()
        {
            UiThread.Run(() =>
            {
                using (Wizard wizard = new Wizard())
                {
                    Wizard.Raise(wizard.Find<Button>("btnCopyValidationCode"), "Click", EventArgs.Empty);
                    Assert.Equal("00000000", Clipboard.GetText());

                    TextBox code = wizard.Find<TextBox>("tbUpgradeCode");
                    // Lower-case hex, a non-hex 'G' and eleven digits are each refused. The box
                    // stays empty, and each attempt shows one message.
                    foreach (string text in new[] { "123456789abc", "123456789ABG", "123456789AB" })
                    {
                        Clipboard.SetText(text);
                        Wizard.Raise(wizard.Find<Button>("btnPasteUpgradeCode"), "Click", EventArgs.Empty);
                        Assert.Equal("", code.Text);
                    }
                    Assert.Equal(3, wizard.Messages.Count);
                    Assert.All(wizard.Messages, message => Assert.Equal("Incorrect upgrade code format on clipboard!", message));

                    Clipboard.SetText("123456789ABC");
                    Wizard.Raise(wizard.Find<Button>("btnPasteUpgradeCode"), "Click", EventArgs.Empty);
                    Assert.Equal("123456789ABC", code.Text);
                    // Twelve upper-case hex digits are pasted without any further message box.
                    Assert.Equal(3, wizard.Messages.Count);
                }
            });
        }
    }
}
