/*
 * Builds the web addresses the client opens from a shared base address in _Url plus fixed page
 * paths. DJGame and WLGame are the exceptions: they return fixed addresses that ignore the base.
 * Each property is recomputed on every read, so assigning a new value to the public static _Url at
 * run time changes every derived address from then on.
 */
using System;

namespace FrameWork
{

    public sealed class Url
    {
        /// <summary>
        /// Base for every relative page below. It must keep its trailing slash, because the paths
        /// are appended with no separator; for example, the base plus Gamebox/R.htm yields one
        /// address with a single slash between them.
        /// </summary>
        public static String _Url = "http://game.gamebox.example/";
        public static String _UrlDown = "http://game.gamebox.example/";

        public static string ServiceUrl //服务器地址
        {
            get
            {
                return _Url;
            }
        }

        public static String SmallGame //小游戏地址
        {
            get
            {
                return Url._Url + "Gamebox/up_templete.html";
            }
        }

        public static String RMGame //人们喜欢的游戏
        {
            get
            {
                return Url._Url + "Gamebox/R.htm";
            }
        }
        public static String DJGame //点击玩游戏
        {
            get
            {
                // Fixed address independent of _Url, so changing the base moves neither this page
                // nor WLGame.
                return "http://box.gamebox.example";
            }
        }
        public static String WLGame
        {
            get
            {
                return "http://box.gamebox.example/?a=1";
            }
        }


        #region 预留接口
        public static String WYGame //娱乐
        {
            get
            {
                return Url._Url + "boxweb/index.htm";
            }
        }
        public static String ZTGame //网游  
        {
            get
            {
                return Url._Url + "fd_tag/static/left/0/0.html";
            }
        }

        public static String SearchGame //搜索
        {
            get
            {
                return Url._Url + "gamebox/Search_Iframe.php";
            }
        }

        public static String ADGame
        {
            get
            {
                return Url._Url + "gamebox/DownAD.htm";
            }
        }

        public static String RightADGame //右上角横幅广告
        {
            get
            {
                return Url._Url + "gamebox/rightAD.htm";
            }
        }

        public static String MainGame 
        {
            get
            {
                return  Url._Url + "home/space1.php";
            }
        }
        
        public static String LoginGame 
        {
            get
            {
                // Same page as RegeditGame; only the ac query value differs, and it is sent
                // unchanged.
                return Url._Url + "home/zhuce.php?ac=a607f96e13db69ccc3256b4a55788e2f";
            }
        }

        public static String RegeditGame
        {
            get
            {
                return Url._Url + "home/zhuce.php?ac=ede221a08b7d19d875e816c6dac4f4de";
            }
        }

       
        #endregion

    }
}
