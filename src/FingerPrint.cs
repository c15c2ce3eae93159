/*
 * Reads a fingerprint from an attached reader and checks it against the stored record for one
 * operator, through native library calls. The constructor stores three codes. GetFinger must run
 * before VerifyFinger, because GetFinger detects the device, captures the feature bytes into szTZ
 * and keeps them as txTZ, which VerifyFinger sends for matching. Each method returns false at the
 * first negative native result, after showing a message box, and appends each step's outcome to
 * txMsg. ImportDll declares the entry points, split between a device driver library and a second
 * library for status checks and matching.
 */
using System.Text;
using System.Windows.Forms;
namespace galrorio
{
    class FingerPrint
    {

        
         /// <summary>
         /// The three codes identify the operator to the native status and match calls; they are
         /// set once in the constructor.
         /// </summary>
         private string txSysCode = "", txOrgCode = "", txTlrCode = "";
        public int iDataLen = 0;
        /// <summary>
        /// Buffers the native calls fill: szErrMsg receives error text from the verification calls,
        /// szTZ the captured feature bytes, whose length comes back in iDataLen.
        /// </summary>
        public byte[] szErrMsg = new byte[1024];
        public byte[] szTZ = new byte[1024];
        private string txMsg = "";
        private string txTZ = "";

        public FingerPrint(string sysCode, string orgCode, string tlrCode)
        {
            txSysCode = sysCode;
            txOrgCode = orgCode;
            txTlrCode = tlrCode;
        }

        public bool GetFinger()
        {
            string sMsg;
            int ret;
            //=============================判断当前设备=====================================================
            int iPort;
            // A negative result is an error code; zero or a positive value is kept as the port
            // that is passed on to the capture call.
            ret = ImportDll.FPIDevDetect();
            if(ret < 0)
            {
                sMsg = "\r\n检测指纹设备类型失败  " + ret;
                txMsg += sMsg;
                MessageBox.Show(sMsg);

                return false;
            }
            iPort = ret;
            
            // Zero is logged as a USB mass-storage reader and any positive value as a serial
            // reader on that port.
            if(iPort == 0)
            {
              sMsg = "\r\nMass Store USB指纹设备";


              txMsg += sMsg;


            }

            else
            {
                
                sMsg = "\r\n串口指纹设备 = " + iPort;
                txMsg += sMsg;
            }
             //=============================判断当前设备====================================================

             //=============================获取指纹特征====================================================
             ret = ImportDll.FPIFeature(iPort,szTZ,ref iDataLen);
             if (ret < 0)
             {
                 sMsg = "\r\n采集指纹特征失败 = " + ret;
                 txMsg += sMsg;
                 MessageBox.Show(sMsg);
                 return false;
             }
             else
             {
                
                 sMsg = "\r\n采集指纹特征成功";
                 txMsg += sMsg;

                 // txTZ is what VerifyFinger later sends to the match call; it is decoded from
                 // szTZ with the system default encoding.
                 txTZ = System.Text.Encoding.Default.GetString(szTZ);
             
             }
             //==============================获取指纹特征=====================================================
             txMsg += "\r\n";

             return true;
         }

         public bool VerifyFinger()
         {
             string sMsg;
             int r1;

             //==========================================获取用户状态========================================
             r1 = ImportDll.FPIGetStatus(System.Text.Encoding.Default.GetBytes(txSysCode + "\0"), System.Text.Encoding.Default.GetBytes(txOrgCode + "\0"), System.Text.Encoding.Default.GetBytes(txTlrCode + "\0"), szErrMsg);
             // A negative status result stops verification before any match is attempted, and the
             // message shows the error text the native call wrote into szErrMsg.
             if (r1 < 0)
             {
                 sMsg = "\r\n获取用户状态失败 = " + System.Text.Encoding.Default.GetString(szErrMsg);
                 txMsg += sMsg;

                 MessageBox.Show(sMsg);
                 return false;
             }
             // Codes here are encoded as UTF-8, while the status call above uses the system
             // default encoding; both must agree with what the native side expects. Each ends in
             // a zero, as the native side reads C strings.
             r1 = ImportDll.FPIFingerMatch(System.Text.Encoding.UTF8.GetBytes(txSysCode + "\0"), System.Text.Encoding.UTF8.GetBytes(txOrgCode + "\0"), System.Text.Encoding.UTF8.GetBytes(txTlrCode + "\0"), System.Text.Encoding.UTF8.GetBytes(txTZ + "\0"), szErrMsg);
             if (r1 < 0)
             {

                 sMsg = "\r\n指纹认证失败 = " + System.Text.Encoding.Default.GetString(szErrMsg);
                 txMsg += sMsg;
                 MessageBox.Show(sMsg);
                 return false;
             }

             
             // Any non-negative match result counts as success, and its value is logged.
             sMsg = "\r\n指纹认证成功 = " + r1;
             txMsg += sMsg;

             
             
             
             txMsg += "\r\n";
             return true;
         }

}

    /// <summary>
    /// Every call passes byte arrays as raw buffers, so the caller must encode and zero-terminate
    /// strings and supply output buffers large enough for what the native side writes.
    /// </summary>
    public class ImportDll
    {
        //【串口指纹仪驱动】
        [System.Runtime.InteropServices.DllImport("JZTDevDll.dll",
                                                   EntryPoint = "FPIDevDetect")]
        public static extern int FPIDevDetect();
        [System.Runtime.InteropServices.DllImport("JZTDevDll.dll",
                                                            EntryPoint = "FPIFeature")]
        public static extern int FPIFeature(int nPort, byte[] cpFeature,ref int ipSize);





        //【USB指纹仪驱动】
        [System.Runtime.InteropServices.DllImport("wlpkgcomm.dll",
                                                    EntryPoint = "FPIGetStatus")]
        public static extern int FPIGetStatus(byte[] cpSysCode, byte[] cpOrgCode,
                                              byte[] cpTlrCode,   byte[] cpErrMsg);

        [System.Runtime.InteropServices.DllImport("wlpkgcomm.dll",
                                                    EntryPoint = "FPIFingerMatch")]
        public static extern int FPIFingerMatch(byte[] cpSysCode, byte[] cpOrgCode,
                            byte[] cpTlrCode, byte[] cpFpData,  byte[] cpErrMsg);

    }
}
