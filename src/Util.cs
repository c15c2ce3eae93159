/*
 * Helpers used across the client: reading and writing named values in an XML settings file,
 * reading one key from a plain-text client file, logging in to and out of an exam server over
 * HTTP, building the form fields those requests post, and small string and sound helpers. Login
 * posts the fields built by CreateLoginPackage to the server address kept by Program, checks the
 * JSON reply in a fixed order and, on success, stores the exam details through Program.AddInfo.
 * Many failures are caught here and shown in a message box, so callers get false or null instead
 * of an exception.
 */
using System;
using System.IO;
using System.Xml;
using System.Net;
using System.Web;
using System.Collections.Specialized;
using System.Windows.Forms;
using NetworkUtil;
using LitJson;
using System.Drawing.Imaging;


namespace galrorio
{
    class Util
    {
        /// <summary>
        /// Both file names are relative, so they resolve against the current working directory
        /// rather than the executable's folder.
        /// </summary>
        private static string ServerCfgfile = "config.ini";
        private static string FingerPrintServerCfgfile = "wlclient.ini";

        /// <summary>
        /// 读取配置文件的各项配置值
        /// </summary>
        /// <param name="cfgNames">String[] 节点名数组</param>
        /// <returns>返回节点名和节点值的对应数组</returns>
        public static NameValueCollection getCfg(String[] cfgNames)
        {
            NameValueCollection nc = new NameValueCollection();

            try
            {
                //读配置文件
                XmlDocument doc = new XmlDocument();
                // The .ini name holds XML here; a missing or malformed file lands in the outer
                // catch, which shows a message and returns null, so callers must check for null.
                doc.Load(ServerCfgfile);

                foreach (String cfgName in cfgNames)
                {
                    XmlNodeList xmlNodeList = doc.GetElementsByTagName(cfgName);

                    try
                    {
                        // Only the first element with the tag is read; a missing tag or empty text
                        // both end in the inner catch, which stores null for that name, so every
                        // requested name appears in the result.
                        if (xmlNodeList[0].InnerText == "")
                            throw new Exception();
                        else
                            nc.Add(cfgName, xmlNodeList[0].InnerText);
                    }
                    catch (Exception x)
                    {
                        //不存在或为空,设置为null
                        nc.Add(cfgName, null);
                    }
                }

                //return
                return nc;
            }
            catch (Exception x)
            {
                MessageBox.Show("读取配置文件出错！");
                return null;
            }
        }

        /// <summary>
        /// 写配置文件
        /// </summary>
        /// <param name="nc">String[] 节点名和节点值的对应数组</param>
        public static void setCfg(NameValueCollection nc)
        {
            XmlDocument doc = null;

            try
            {
                //读配置文件
                doc = new XmlDocument();
                // Unlike getCfg, a load failure only writes to the console and returns, so nothing
                // is saved and the caller is not told.
                doc.Load(ServerCfgfile);
            }
            catch (Exception x)
            {
                //文件不存在，返回空
                System.Console.WriteLine("配置文件不存在，无法保存参数");
                return;
            }

            //操作配置文件
            string[] allkeys = nc.AllKeys;
            foreach (string allkey in allkeys)
            {
                string cfgName = allkey;
                string cfgValue = nc[cfgName];

                XmlNodeList xmlNodeList = doc.GetElementsByTagName(cfgName);

                // A name with no element yet is appended as a new child of the root element;
                // otherwise only the first matching element anywhere in the tree is overwritten.
                if (xmlNodeList.Count == 0)
                {
                    XmlNode node = doc.CreateNode(XmlNodeType.Element, cfgName, null);
                    node.InnerText = cfgValue;
                    doc.DocumentElement.AppendChild(node);
                }
                else
                {
                    xmlNodeList[0].InnerText = cfgValue;
                }
            }

            // Save is outside any try, so a write failure reaches the caller.
            doc.Save(ServerCfgfile);
        }

        /// <summary>
        /// Instance method, unlike the other helpers, that reads wlclient.ini as plain text and
        /// returns the value after ServerFirstIP= up to the next space, or null after a message.
        /// Example: text "ServerFirstIP=abc next" gives "abc". A missing key makes start -1 so
        /// IndexOf throws; no space after the value makes last -1 so Substring throws; both reach
        /// the catch.
        /// </summary>
        public string getFPServerIP()
        {
            //读出配置文件
            FileStream fs;
            StreamReader reader;
            string xmlString;
            int start, last;
            string tmp;
            try
            {
                fs = new FileStream(FingerPrintServerCfgfile, FileMode.Open);
                reader = new StreamReader(fs);
                xmlString = reader.ReadToEnd();
                fs.Close();

                //计算ServerFirstIP=
                start = xmlString.IndexOf("ServerFirstIP=");
                last = xmlString.IndexOf(" ", start);

                tmp = xmlString.Substring(start, last - start);
                tmp = tmp.Trim().Replace("ServerFirstIP=", "");

                return tmp;
            }
            catch (Exception x)
            {
                MessageBox.Show("配置 ServerFirstIP 不存在！");
            }


            return null;
        }

        /// <summary>
        /// 考试登录
        /// </summary>
        /// <param name="nc"></param>
        /// <returns></returns>
        public static bool CallLogin(NameValueCollection nc)
        {
            try
            {
                HttpClient nh = new HttpClient();
                // The server address comes from Program's stored info, and the URL always uses
                // plain http.
                string url = "http://" + Program.getInfo("ServerIP") + "/Interface/Examination.ashx?Action=Login";

                string returnString = nh.PostData(url, nc);

                JsonData ret = JsonMapper.ToObject(returnString);

                // All nine fields are read before any check, so a reply missing any of them fails
                // through the catch even when the login itself was rejected.
                string LoginSuccess = ret["Login"].ToString();
                string IsHandIn = ret["HandIn"].ToString();
                string StartTime = ret["StartTime"].ToString();
                string EndTime = ret["EndTime"].ToString();
                string ExamStatus = ret["Status"].ToString();
                string ServerCurrentTime = ret["CurrentServerTime"].ToString();
                string ExID = ret["ExID"].ToString();
                string Subjects = ret["Subjects"].ToString();
                string EmpName = ret["EmpName"].ToString();

                // Checks run in this order and the first match returns false: rejected
                // credentials, status 0, status 2, end time before the server's current time,
                // already handed in. An unparsable time makes Convert.ToDateTime throw into the
                // catch.
                if (LoginSuccess== "False")
                {
                    MessageBox.Show("用户验证失败!");
                    return false;
                }

                if (ExamStatus == "0")
                {
                    MessageBox.Show("考试未开始，请耐心等待");
                    return false;
                }
                if (ExamStatus == "2")
                {
                    MessageBox.Show("重复登录，请退出原来的机器再登录或联系管理员。");
                    return false;
                }

                if (Convert.ToDateTime(EndTime) < Convert.ToDateTime(ServerCurrentTime))
                {
                    MessageBox.Show("考试已经结束，请联系管理员！");
                    return false;
                }

                if (IsHandIn == "True")
                {
                    MessageBox.Show("您已经交卷,无法再次登录考试!");
                    return false;
                }

                //存储考试信息
                Program.AddInfo("StartTime", StartTime);
                Program.AddInfo("EndTime", EndTime);
                Program.AddInfo("CurrentServerTime", ServerCurrentTime);
                Program.AddInfo("ExID", ExID);
                Program.AddInfo("Biaoshi", "False");
                Program.AddInfo("Hanzi", "False");
                Program.AddInfo("EmpName", EmpName);

                if (Subjects.Contains("表式"))
                    Program.AddInfo("Biaoshi", "True");
                if (Subjects.Contains("汉字"))
                    Program.AddInfo("Hanzi", "True");

                return true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
                return false;
            }
        }

        /// <summary>
        /// 考试登出
        /// </summary>
        /// <param name="nc"></param>
        public static void CallLogout(NameValueCollection nc)
        {
            // When the Local info is "True" the server is not contacted at all.
            if (Program.getInfo("Local") == "True")
            {
                return;
            }

            try
            {
                HttpClient nh = new HttpClient();
                string url = "http://" + Program.getInfo("ServerIP") + "/Interface/Examination.ashx?Action=Logout";

                // The reply is not read; a failed request only shows a message and the method
                // returns normally so the exit can go on.
                string returnString = nh.PostData(url, nc);

            }
            catch (Exception x)
            {
                MessageBox.Show("清除登录信息失败，继续退出！");
            }
        }

        /// <summary>
        /// 创建登录考试服务器请求包
        /// </summary>
        /// <param name="EmpID"></param>
        /// <param name="ServerIP"></param>
        /// <param name="Authority"></param>
        /// <param name="SupervisorEmpID"></param>
        /// <returns></returns>
        public static NameValueCollection CreateLoginPackage(string EmpID, string ServerIP,string Authority,string SupervisorEmpID)
        {
            NameValueCollection nc = new NameValueCollection();
            nc.Add("EmpID", EmpID);
            nc.Add("ServerIP", ServerIP);
            nc.Add("Authority", Authority);
            nc.Add("SupervisorEmpID",SupervisorEmpID);
            // GetLocalIP returns null when no address matches, and that null goes into the
            // package; Fingerprint is always sent as an empty string.
            nc.Add("ExIP", GetLocalIP());
            nc.Add("Fingerprint", "");

            return nc;
        }

        /// <summary>
        /// 创建登出考试服务器请求包
        /// </summary>
        /// <param name="EmpID"></param>
        /// <returns></returns>
        public static NameValueCollection CreateLogoutPackage(string EmpID)
        {
            NameValueCollection nc = new NameValueCollection();
            nc.Add("EmpID", EmpID);
            return nc;
        }

        /// <summary>
        /// 获得本机IP
        /// </summary>
        /// <returns></returns>
        public static string GetLocalIP()
        {
            string hostName = Dns.GetHostName();
            IPHostEntry addr = Dns.GetHostEntry(hostName);
            string localIP = null;
            // Picks the first address, in host-entry order, whose text has four dot-separated
            // parts, which means IPv4; IPv6 text uses colons and is skipped. Null when none match,
            // and DNS failures are not caught.
            for (int i = 0; i < addr.AddressList.Length; i++)
            {
                if (addr.AddressList[i].ToString().Split('.').Length == 4)
                {
                    localIP = addr.AddressList[i].ToString();
                    break;
                }
            }

            return localIP;
        }

        /// <summary>
        /// 告警
        /// </summary>
        public static void PlayBeep()
        {
            // Writes the ASCII BEL control character to standard output.
            char c = (char)7;
            System.Console.Write(c);
        }

        /// <summary>
        /// 给字符串补空格
        /// </summary>
        /// <param name="orgStr"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string AppendBS(string orgStr, int num)
        {
            // Appends num spaces one at a time; zero or a negative num returns orgStr unchanged.
            // Example: ("ab", 3) gives "ab   ".
            while (num-- > 0)
                orgStr += " ";

            return orgStr;
        }
        
    }
}
