/*
 * Holds the decoded parts of one registry code: the code and request code strings, a date string,
 * a reserved byte buffer and a stop time. Initilize resets every part to an empty value with the
 * buffer null. SetValues copies another instance field by field, giving this object its own copy
 * of the buffer.
 */
using System;

namespace GARVIVEX.SoftwareRegistry.Decryption
{
    public class RegistryParameters
    {
        public RegistryParameters()
        {
            Initilize();
        }

        public void Initilize()
        {
            registryCode = "";
            requestCode = "";
            dateString = "";
            reservedBuffer = null;
            stopTime = new DateTime();
        }



        public void AllocateReservedBuffer(int numberBytes)
        {
            if (numberBytes <= 0)
            {
                reservedBuffer = null;
            }

            reservedBuffer = new byte[numberBytes];
        }

        public void SetValues(RegistryParameters registryParameters)
        {
            if (registryParameters == null)
            {
                return;
            }

            registryCode = registryParameters.RegistryCode;
            requestCode = registryParameters.RequestCode;
            dateString = registryParameters.dateString;
            // A null or empty source buffer leaves this object's current buffer as it was rather
            // than clearing it.
            if (registryParameters.ReservedBuffer != null && registryParameters.ReservedBuffer.Length > 0)
            {
                reservedBuffer = new byte[registryParameters.ReservedBuffer.Length];
                Array.Copy(registryParameters.ReservedBuffer, reservedBuffer, registryParameters.ReservedBuffer.Length);
            }

            DateTime dateTime = registryParameters.StopTime;

            // The stop time is copied through ToString and Parse under the current culture, so
            // fractions of a second are not kept.
            this.stopTime = DateTime.Parse(registryParameters.StopTime.ToString());
        }

        public string RegistryCode
        {
            get { return registryCode; }
            set { registryCode = value; }
        }

        public string RequestCode
        {
            get { return requestCode; }
            set { requestCode = value; }
        }

        public string DateString
        {
            get { return dateString; }
            set { dateString = value; }
        }

        public byte[] ReservedBuffer
        {
            get { return reservedBuffer; }
            set { reservedBuffer = value; }
        }

        public DateTime StopTime
        {
            get { return stopTime; }
            set { stopTime = value; }
        }

        private string registryCode;
        private string requestCode;
        private string dateString;

        private byte[] reservedBuffer;

        private DateTime stopTime;
    }
}
