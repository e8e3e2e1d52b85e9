/*
 * Checks a stored software license and the trial period. ReadLocalLicenseInfo loads install path,
 * install time, version, update address and license from a per-user registry key named by the
 * application GUID. It requires each value to equal its copy in a key/value file under the local
 * application-data folder, throwing on any difference. IsLocalLicenseEffective then decrypts the
 * loaded license and accepts it only if it splits on # into an e-mail and a GUID. Most failures
 * raise the AffirmationFailed event before throwing, and a shared Current instance keeps the state
 * between calls.
 */
using System;
using System.Collections.Generic;
using SYLAREL.Core;
using SYLAREL.Data;

namespace SYLAREL.Security
{
    /// <summary>
    /// 软件授权验证
    /// </summary>
    public class LicenseAffirmation
    {
        #region Construct

        /// <summary>
        /// Trial length in days, used by GetRemainderDay.
        /// </summary>
        private const int USE_DAYS_OF_TRIAL_VERSION = 60;

        public delegate void AffirmationFailedHandle();

        private AffirmationFailedHandle _AffirmationFailed;
        public event AffirmationFailedHandle AffirmationFailed
        {
            // Subscribers are combined in a compare-and-swap loop. If another thread changes the
            // handler list between the read and the swap, the step is retried, so no concurrent
            // add or remove is lost.
            add
            {
                AffirmationFailedHandle newEventHandler, oldEventHandle;
                do
                {
                    oldEventHandle = this._AffirmationFailed;
                    newEventHandler = (AffirmationFailedHandle)Delegate.Combine(oldEventHandle, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref this._AffirmationFailed, newEventHandler, oldEventHandle) != oldEventHandle);
            }
            remove
            {
                AffirmationFailedHandle newEventHandler, oldEventHandle;
                do
                {
                    oldEventHandle = this._AffirmationFailed;
                    newEventHandler = (AffirmationFailedHandle)Delegate.Remove(oldEventHandle, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref this._AffirmationFailed, newEventHandler, oldEventHandle) != oldEventHandle);
            }
        }

        #endregion

        #region Properties

        private string applicationVersion_ = string.Empty;
        public string ApplicationVersion
        {
            get
            {
                return this.applicationVersion_;
            }
            set
            {
                this.applicationVersion_ = value;
            }
        }

        private string applicationLicense_ = string.Empty;
        public string ApplicationLicense
        {
            get
            {
                return this.applicationLicense_;
            }
            set
            {
                this.applicationLicense_ = value;
            }
        }

        private string applicationInstallPath_ = string.Empty;
        public string ApplicationInstallPath
        {
            get
            {
                return this.applicationInstallPath_;
            }
            set
            {
                this.applicationInstallPath_ = value;
            }
        }

        private string applicationInstallTime_ = string.Empty;
        public string ApplicationInstallTime
        {
            get
            {
                return this.applicationInstallTime_;
            }
            set
            {
                this.applicationInstallTime_ = value;
            }
        }

        private string applicationUserName_ = string.Empty;
        public string ApplicationUserName
        {
            get
            {
                return this.applicationUserName_;
            }
            set
            {
                this.applicationUserName_ = value;
            }
        }

        private string applicationUpdateUrl_ = string.Empty;
        public string ApplicationUpdateUrl
        {
            get
            {
                return this.applicationUpdateUrl_;
            }
            set
            {
                this.applicationUpdateUrl_ = value;
            }
        }

        /// <summary>
        /// A process-wide instance created when the type loads. Replacing it through the setter
        /// affects every caller that reads Current afterwards.
        /// </summary>
        private static LicenseAffirmation current_ = new LicenseAffirmation();
        public static LicenseAffirmation Current
        {
            get
            {
                return current_;
            }
            set
            {
                current_ = value;
            }
        }

        #endregion

        #region Create

        public void ReadLocalLicenseInfo()
        {
            // The key path puts the application GUID, in braces, under the user's CLSID classes.
            RegistrySetting rs = new RegistrySetting(RegistryLocation.HKEY_CURRENT_USER, @"Software\Classes\CLSID\{" + CoreContext.Application.ApplicationGuid + "}");
            this.applicationInstallPath_ = rs.GetValue("InstallPath").ToString();
            this.applicationInstallTime_ = rs.GetValue("InstallTime").ToString();
            this.applicationVersion_ = rs.GetValue("Version").ToString();
            this.applicationUpdateUrl_ = rs.GetValue("UpdateUrl").ToString();
            this.applicationLicense_ = rs.GetValue("License").ToString();
            string localConfigPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            // The mirror file is named by the same GUID and sits inside the user's local
            // application-data folder.
            localConfigPath = System.IO.Path.Combine(localConfigPath, CoreContext.Application.ApplicationGuid);
            FileKeyOfValueData koFile = new FileKeyOfValueData(localConfigPath);
            // Each registry value must equal the file's value exactly, and the first mismatch
            // throws before the rest are checked. The fields were already assigned above, so after
            // a failure they still hold the registry values.
            if (!this.applicationInstallPath_.Equals(koFile["InstallPath"]))
                throw new SylarelException(CoreResourceMessageKey.E0063);
            if (!this.applicationInstallTime_.Equals(koFile["InstallTime"]))
                throw new SylarelException(CoreResourceMessageKey.E0063);
            if (!this.applicationVersion_.Equals(koFile["Version"]))
                throw new SylarelException(CoreResourceMessageKey.E0063);
            if (!this.applicationUpdateUrl_.Equals(koFile["UpdateUrl"]))
                throw new SylarelException(CoreResourceMessageKey.E0063);
            if (!this.applicationLicense_.Equals(koFile["License"]))
                throw new SylarelException(CoreResourceMessageKey.E0063);
        }

        /// <summary>
        /// 检查软件授权
        /// </summary>
        /// <returns></returns>
        public bool IsLocalLicenseEffective()
        {
            // Checks only the license string loaded by ReadLocalLicenseInfo, so that method must
            // run first. Before it runs the field is empty, and the check throws.
            return this.IsLicenseNumberEffective(this.applicationLicense_);
        }

        public int GetRemainderDay(string installTime)
        {
            // The install time is stored as DateTime ticks, and the trial ends 60 days later. The
            // result is whole days left, truncated toward zero: 10.5 days remaining returns 10,
            // and the value goes below zero only after a full day past the end.
            DateTime firstInstallTime = new DateTime(Int64.Parse(installTime));
            DateTime endInstallTime = firstInstallTime + TimeSpan.FromDays(USE_DAYS_OF_TRIAL_VERSION);
            TimeSpan ts = endInstallTime - DateTime.Now;
            return ts.Days;
        }

        public bool IsLicenseNumberEffective(string licenseNumber)
        {
            if (string.IsNullOrEmpty(licenseNumber))
                throw new SylarelException(CoreResourceMessageKey.E0063);
            string des = "";
            try
            {
                // Only a SylarelException from decryption is caught. Subscribers are notified,
                // then it is turned into a license-invalid error.
                des = DesCryptogram.Decrypt(licenseNumber);
            }
            catch (SylarelException)
            {
                if (this._AffirmationFailed != null)
                {
                    // Subscribers run synchronously on the calling thread before the exception is
                    // thrown.
                    this._AffirmationFailed();
                }
                SylarelException z = new SylarelException(CoreResourceMessageKey.E0070);
                z.ErrorType = ErrorType.LicenseInvalidity;
                throw z;
            }

            // The plain text must have exactly two #-separated parts. This branch throws without
            // raising AffirmationFailed.
            string[] licenseStrings = StringUtility.SpiltString(des, "#");
            if (licenseStrings.Length != 2)
            {
                SylarelException z = new SylarelException(CoreResourceMessageKey.E0070);
                z.ErrorType = ErrorType.LicenseInvalidity;
                throw z;
            }
            // The first part must pass the e-mail check and the second the GUID check, as in a
            // decrypted "name@host#GUID".
            if (!Validate.ValidataEmail(licenseStrings[0]) || !Validate.ValidataGuid(licenseStrings[1]))
            {
                if (this._AffirmationFailed != null)
                {
                    this._AffirmationFailed();
                }
                SylarelException z = new SylarelException(CoreResourceMessageKey.E0070);
                z.ErrorType = ErrorType.LicenseInvalidity;
                throw z;
            }
            // True is the only value ever returned, because every invalid case throws, so callers
            // must catch rather than test for false.
            return true;
        }

        #endregion
    }
}
