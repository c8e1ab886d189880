/*
 * Lets outside code learn, through an event, that activation produced a valid license.
 */
using System;

namespace BraleTia.Forms
{
    partial class ActivationForm
    {
        public event Action? LicenseActivated;

        private void RaiseLicenseActivated()
        {
            LicenseActivated?.Invoke();
        }
    }
}
