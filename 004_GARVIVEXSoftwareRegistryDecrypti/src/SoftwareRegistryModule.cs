/*
 * Runs product registration checks for a host application, either on demand or from a timer, and
 * raises RegistryCheckedEventHandler with each result. The constructor picks a factory by the
 * software ID in the check items and builds a SoftwareDecrypter from it; null check items skip
 * this and leave the decrypter null. Each check hands the sub-software checker to the decrypter's
 * register checker, rereads settings and hardware, then reads the result. An invalid timed result,
 * or a button press, opens a modal RegistryForm, and the isShown flag keeps a second dialog from
 * opening while one is up.
 */
using System;
using System.Globalization;
using System.Threading;


namespace GARVIVEX.SoftwareRegistry.Decryption
{
    /// <summary>
    /// Carries one check result to event handlers; this class always sets toClose to false.
    /// </summary>
    public class RegistryCheckedEventArgs : EventArgs
    {
        public bool toClose = false;
        public RegistryResult registryResult = new RegistryResult();

    }


    public class SoftwareRegistryModule : IDisposable
    {
        public event RegistryCheckedEvent RegistryCheckedEventHandler;

        public bool isShown = false;

        int milliSeconds = 0;
        int warnningMilliSeconds = 0;

        System.Timers.Timer timerRegistry = null;


        DecrypterFactory decrypterFactory = null;


        public int WarnningMilliSeconds
        {
            get { return warnningMilliSeconds; }
            set { warnningMilliSeconds = value; }
        }

        public CheckItem CheckItems
        {
            get { return checkItems; }
            set
            {
                checkItems = value;
                // The setter writes through to the decrypter, so it needs a module that was
                // constructed with non-null items, since the decrypter is created only then.
                softwareDecrypter.CheckItems = checkItems;
            }
        }

        public SoftwareDecrypter SoftWareDecrypter
        {
            get { return softwareDecrypter; }
            set { softwareDecrypter = value; }
        }

        public SubSoftwareFeatureChecker SubSoftwareChecker
        {
            get { return subSoftwareChecker; }
            set { subSoftwareChecker = value; }
        }
        CheckItem checkItems = null;

        SoftwareDecrypter softwareDecrypter = null;
        SubSoftwareFeatureChecker subSoftwareChecker = null;

        public System.Globalization.CultureInfo CurrentUICulture
        {
            get { return currentUICulture; }
            set { currentUICulture = value; }
        }

        public System.Globalization.CultureInfo CurrentCulture
        {
            get { return this.currentCulture; }
            set { this.currentCulture = value; }
        }

        /// <summary>
        /// Both cultures are captured from the thread that creates the module and copied onto the
        /// timer thread at each tick, so resource strings come out in the same language.
        /// </summary>
        private System.Globalization.CultureInfo currentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;

        private System.Globalization.CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;


        public SoftwareRegistryModule(CheckItem checkitems)
        {
            checkItems = checkitems;

            if (checkItems == null)
            {
                return;
            }

            Initialize();
        }


        public void Initialize()
        {

            // CORS and HC monitor IDs get their own factories, and any other ID uses the base
            // factory.
            if (checkItems.SoftwareID == SoftwareUniqueID.CORSSystem)
            {
                decrypterFactory = new CORSDecrypterFactory(checkItems);
            }
            else if (checkItems.SoftwareID == SoftwareUniqueID.HCMonitor2)
            {
                decrypterFactory = new HCMonitorDecrypterFactory(checkItems);
            }
            else
            {
                decrypterFactory = new DecrypterFactory(checkItems);
            }

            softwareDecrypter = new SoftwareDecrypter(decrypterFactory);

            if (softwareDecrypter != null)
            {
                softwareDecrypter.InitializeDecrypter();
            }
        }


        public void Dispose()
        {
            StopSoftwareRegistryModuleTimer();
            // The timer is stopped first so that it starts no further checks against the
            // decrypter.
            softwareDecrypter.Dispose();
        }



        /*Set timer interval.*/
        private void SetTimerIterval(int milliseconds)
        {
            // Zero or negative intervals are ignored, as is any call made before the timer exists.
            if (milliseconds <= 0)
            {
                return;
            }

            if (timerRegistry != null)
            {
                timerRegistry.Interval = milliseconds;
            }
        }

        /// <summary>
        /// The first tick fires after one second, and the callback then switches the interval to
        /// milliseconds, so the given value applies from the second check on. Calling this again
        /// disposes the earlier timer and replaces it.
        /// </summary>
        public void StartSoftwareRegistryModuleByTimer(int milliseconds)
        {
            if (timerRegistry != null)
            {
                timerRegistry.Dispose();
            }

            milliSeconds = milliseconds;
            timerRegistry = new System.Timers.Timer();
            timerRegistry.Elapsed += new System.Timers.ElapsedEventHandler(SoftwareRegistryModuleCallBack);
            //when first time to check.
            timerRegistry.Interval = 1000.0;
            timerRegistry.Enabled = true;
            timerRegistry.AutoReset = true;
            timerRegistry.Start();
        }

        /*Stop SCRS register timer.*/
        public void StopSoftwareRegistryModuleTimer()
        {
            if (timerRegistry != null)
            {
                timerRegistry.Enabled = false;
                timerRegistry.Stop();
                timerRegistry.Dispose();
            }
        }

        /*"Register" or click "Registering" Button. is the software register procedure*/
        public void SoftwareRegistryButtonDown()
        {
            // Returns at once while a registration dialog is open, whether that dialog was opened
            // here or by the timer.
            if (isShown)
            {
                return;
            }

            isShown = true;
            RegistryForm dialogRegist = new RegistryForm(decrypterFactory);
            dialogRegist.SubSoftwareChecker = subSoftwareChecker;
            dialogRegist.ShowDialog();
            
            // The result comes from the dialog's own decrypter after ShowDialog returns, so it
            // reflects what was entered in the dialog.
            RegistryResult registryResult = dialogRegist.Softwaredecrypter.GetRegistryResult();

            if (RegistryCheckedEventHandler != null)
            {
                RegistryCheckedEventArgs e = new RegistryCheckedEventArgs();
                e.toClose = false;
                e.registryResult = registryResult;
                RegistryCheckedEventHandler(this, e);
            }

            isShown = false;
     
        }


        public RegistryResult GetSoftwareRegistryResult()
        {
            // The timer is paused during this on-demand check and resumed afterwards, so no new
            // tick starts while this check uses the decrypter.
            if (timerRegistry != null)
            {
                timerRegistry.Enabled = false;
            }
            
            softwareDecrypter.RegistryChecker.SubSoftwareChecker = subSoftwareChecker;
            softwareDecrypter.ReadDecryptSettings();
            softwareDecrypter.CheckHardwareInformation();

            RegistryResult resultRegistry = softwareDecrypter.GetRegistryResult();

            if (timerRegistry != null)
            {
                timerRegistry.Enabled = true;
            }

            return resultRegistry;
        }

        /*Handle the message of leftDays timer for sotware registration. refresh left days and dialog registro.*/
        private void SoftwareRegistryModuleCallBack(object sender, System.Timers.ElapsedEventArgs e)
        {        
            // The timer stays disabled for the whole callback, which can block on a modal dialog,
            // and is re-enabled at the end. The interval is reset to the normal period here, which
            // replaces the one-second first tick and any warning period set by an earlier tick.
            timerRegistry.Enabled = false;
            timerRegistry.Interval = milliSeconds;
            Thread.CurrentThread.CurrentUICulture = this.currentUICulture;
            Thread.CurrentThread.CurrentCulture = this.currentCulture;

            if (!isShown)
            {

                softwareDecrypter.RegistryChecker.SubSoftwareChecker = subSoftwareChecker;
                softwareDecrypter.ReadDecryptSettings();
                softwareDecrypter.CheckHardwareInformation();

                RegistryResult resultRegistry = softwareDecrypter.GetRegistryResult();

                if (RegistryCheckedEventHandler != null)
                {
                    RegistryCheckedEventArgs et = new RegistryCheckedEventArgs();
                    et.toClose = false;
                    et.registryResult = resultRegistry;
                    RegistryCheckedEventHandler(this, et);
                }

                if (!resultRegistry.IsValid)
                {
                    // isShown stays true while the dialog is open, so a button press in the
                    // meantime does nothing.
                    isShown = true;
                    RegistryForm dialogRegist = new RegistryForm(decrypterFactory);
                    dialogRegist.SubSoftwareChecker = subSoftwareChecker;
                    dialogRegist.ShowDialog();       

                    //get registry result
                    resultRegistry = dialogRegist.Softwaredecrypter.GetRegistryResult();

                    if (RegistryCheckedEventHandler != null)
                    {
                        RegistryCheckedEventArgs et = new RegistryCheckedEventArgs();
                        et.toClose = false;
                        et.registryResult = resultRegistry;
                        RegistryCheckedEventHandler(this, et);
                    }

                    

                    isShown = false;
                }
                else
                {
                    // With days left below the warning threshold, the next check comes after
                    // warnningMilliSeconds but no sooner than 60 seconds; for example, 10000 gives
                    // 60000.
                    if (resultRegistry.RestDays < checkItems.WarnningDays)
                    {
                            timerRegistry.Interval = (warnningMilliSeconds < 60000) ? 60000 : warnningMilliSeconds;
                    }
                }

            }
            timerRegistry.Enabled = true;
        }

    }   // end of class SoftwareRegistryModule
}   // end of namespace GARVIVEX.SoftwareRegistry.Decryption
