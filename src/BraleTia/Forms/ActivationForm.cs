/*
 * Shows the machine fingerprint and the current license state, and lets the user export or copy
 * the fingerprint and request activation from a server. On load the fingerprint is displayed, the
 * license held by _apex is initialized and RenderState shows its state. The activation button
 * sends the fingerprint and the current client token, applies a successful result to _apex,
 * renders again, and raises LicenseActivated when the license is then valid. RenderState is the
 * one place that maps a LicenseState onto the labels.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FendaTor.Core;
using FendaTor.Forms.FormHelpers;
using FendaTor.Licensing;

namespace BraleTia.Forms
{
    public partial class ActivationForm : Form
    {
        /// <summary>
        /// Stops a second click from starting another activation while one is still awaited; the
        /// finally block clears it.
        /// </summary>
        private bool _activationInProgress;
        private ApexClass _apex;

        public ActivationForm(ApexClass apex)
        {
            InitializeComponent();
            ConfigureResponsiveDisplay();
            _apex = apex;

            // License setup runs in Load rather than in the constructor, so it happens as the form
            // is first shown.
            Load += ActivationForm_Load;
        }

        private void ConfigureResponsiveDisplay()
        {
            FormDisplayHelper.ConfigureResponsiveForm(
                this,
                preferredSize: new(560, 700),
                minimumSize: new(500, 560));

            FormBorderStyle = FormBorderStyle.Sizable;
            MaximizeBox = true;
            tblMainLayout.AutoScroll = true;
            // Mono's font scaling shrinks these buttons below their text's height, which then is
            // not drawn at all; grow-only auto size keeps the designer size where the text fits.
            btnFingerprintExport.AutoSize = true;
            btnCopyFingerprint.AutoSize = true;
            btnRequestTrial.AutoSize = true;
        }

        private void ActivationForm_Load(object? sender, EventArgs e)
        {
            txtFingerprint.Text = FingerprintProvider.GetFingerprint();
            // The license is initialized before RenderState reads it, so the labels show the
            // initialized state.
            _apex.InitializeLicense();
            RenderState(_apex.License);
        }

        private void btnFingerprintExport_Click(object sender, EventArgs e)
        {
            using var dialog = new SaveFileDialog
            {
                Title = "Export Fingerprint",
                Filter = "FendaTor Fingerprint (*.fingerprint)|*.fingerprint",
                FileName = "fendator.fingerprint"
            };

            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;

            // The fingerprint is read again here rather than taken from the text box.
            var fingerprint = FingerprintProvider.GetFingerprint();
            File.WriteAllText(dialog.FileName, fingerprint);
            lblMessages.Text = "Fingerprint exported successfully.";
        }

        private void btnCopyFingerprint_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(FingerprintProvider.GetFingerprint());
            lblMessages.Text = "Fingerprint copied to clipboard.";
        }

        /// <summary>
        /// As an async void handler, any exception must be caught inside, which the catch block
        /// does, so none reaches the UI message loop.
        /// </summary>
        private async void btnRequestTrial_Click(object? sender, EventArgs e)
        {
            if (_activationInProgress)
                return;

            _activationInProgress = true;
            btnRequestTrial.Enabled = false;
            try
            {
                var (ok, error, result) = await ActivationClient.ActivateV2Async(
                    FingerprintProvider.GetFingerprint(),
                    _apex.License.ClientToken);

                // On failure the server message or a fallback is shown, and
                // ApplyActivationResultV2 is not called.
                if (!ok)
                {
                    lblMessages.Text = result.Message ?? "License activation failed.";
                    return;
                }

                _apex.ApplyActivationResultV2(result);

                // Rendered even when the result is not valid, so a blocked, expired or invalid
                // outcome still shows.
                RenderState(_apex.License);
                if (_apex.License.IsValid)
                {
                    lblMessages.Text = result.Message ?? "License restored.";
                    RaiseLicenseActivated();
                }
            }
            catch (Exception ex)
            {
                lblMessages.Text = ex.Message;
            }
            finally
            {
                // Reset in finally so the guard clears and the button re-enables after success,
                // failure or an exception.
                _activationInProgress = false;
                btnRequestTrial.Enabled = true;
            }
        }

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checks run in the order blocked, expired, valid, so a license that is both blocked and
        /// expired shows as blocked. Only the valid and invalid branches write lblMessages.
        /// </summary>
        private void RenderState(LicenseState state)
        {
            lblTypeMessage.Text = GetDisplayTierName(state);
            lblTimeMessage.Text = state.ExpiresAt?.ToString("yyyy-MM-dd") ?? "No expiration";
            txtLicense.Text = state.ClientToken ?? "-";

            if (state.IsBlocked)
            {
                lblFlagMessage.Text = "Blocked";
                lblStatusMessage.Text = "License blocked";
            }
            else if (state.IsExpired)
            {
                lblFlagMessage.Text = "Expired";
                lblStatusMessage.Text = "License expired";
            }
            else if (state.IsValid)
            {
                lblFlagMessage.Text = "OK";
                lblStatusMessage.Text = "License active";
                // Inside this branch IsExpired is false and IsValid true, so this evaluates to
                // false and disables the button.
                btnRequestTrial.Enabled = !state.IsValid || state.IsExpired;
                if (state.IsValid && !state.IsExpired)
                    lblMessages.Text = "License is active.";
            }
            else
            {
                lblFlagMessage.Text = "Invalid";
                lblStatusMessage.Text = "License invalid";
                lblMessages.Text = state.InvalidReason ?? "No valid license found.";
            }
        }

        /// <summary>
        /// A trial shows as Free even when its tier is pro. The tier comparison ignores case, so
        /// "PRO" gives Pro, and any other tier, null included, gives None.
        /// </summary>
        private static string GetDisplayTierName(LicenseState state)
        {
            if (state.IsTrial)
                return "Free";

            if (string.Equals(state.Tier, "pro", StringComparison.OrdinalIgnoreCase))
                return "Pro";

            return "None";
        }
    }
}
