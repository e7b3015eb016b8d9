/*
 * Supplies the same set of address properties as Url1, but every one of them is built from the
 * single writable field _Url, read again on each access. One assignment to _Url therefore moves
 * all of them to another host. The account pages sit under a home/ path and the game pages under
 * gamebox/ or boxweb/.
 */
namespace FrameWork
{
    public sealed class Url7
    {
        public static string _Url = "http://www.minigames.example/";

        public static string ADGame
        {
            get
            {
                return _Url + "gamebox/DownAD_3.htm";
            }
        }

        public static string DJGame
        {
            get
            {
                return _Url + "exe.htm";
            }
        }

        public static string LoginGame
        {
            get
            {
                return _Url + "home/zhuce.php?ac=LOGIN_ACTION_KEY";
            }
        }

        public static string MainGame
        {
            get
            {
                return _Url + "home/space1.php";
            }
        }

        public static string RegeditGame
        {
            get
            {
                return _Url + "home/zhuce.php?ac=REGISTER_ACTION_KEY";
            }
        }

        public static string RightADGame
        {
            get
            {
                return _Url + "gamebox/RightAD_3.htm";
            }
        }

        public static string RMGame
        {
            get
            {
                // The capitalised Gamebox segment here and in SmallGame is sent exactly as
                // written, so a case-sensitive server treats it as a separate folder from gamebox.
                return _Url + "Gamebox/R.htm";
            }
        }

        public static string SearchGame
        {
            get
            {
                return _Url + "gamebox/Search_Iframe.php";
            }
        }

        public static string ServiceUrl
        {
            get
            {
                return _Url;
            }
        }

        public static string SmallGame
        {
            get
            {
                return _Url + "Gamebox/up_templete.html";
            }
        }

        public static string WLGame
        {
            get
            {
                return _Url + "online.htm";
            }
        }

        public static string WYGame
        {
            get
            {
                return _Url + "boxweb/index.htm";
            }
        }

        public static string ZTGame
        {
            get
            {
                return _Url + "fd_tag/static/left/0/0.html";
            }
        }
    }
}
