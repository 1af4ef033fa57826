using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Runtime.InteropServices;
using Telerik.WinControls;
using System.Data.Common;
using GARVIVEX.HydroNav.Common;

namespace FormMain
{
    public partial class FormDepthSounder : RadForm
    {
        //发送数据结构
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            //dwData是用来传递数据给另一个进程的数据
            public IntPtr dwData;
            //cbData是传递数据的长度
            public int cbData;
            //lpData是传递数据的指针
            public IntPtr lpData;
        }
    }
}
