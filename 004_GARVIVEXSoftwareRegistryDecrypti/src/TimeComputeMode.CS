using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using GARVIVEX.SoftwareRegistry.License;
using System.Windows.Forms;
namespace GARVIVEX.SoftwareRegistry.Decryption
{
    [Serializable]
    public enum TimeComputeMode
    {
        DeadLine,
        RunTime
    }
}
