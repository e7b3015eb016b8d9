/*
 * Supplies web addresses as read-only static properties, each built again on every read from the
 * public, writable base fields, so assigning _Url or _Urls at run time changes every address
 * derived from it. Page addresses such as ADGame, SearchGame and ZTGame join _Url with a relative
 * path, while the account pages LoginGame, RegeditGame and MainGame join _Urls. DJGame and WLGame
 * return fixed absolute strings and follow neither field.
 */
namespace FrameWork
{
    public sealed class Url1
    {
        public static string _Url = "http://www.gameportal.example/";
        public static string _Urls = "http://my.gameportal.example/";
        public static string _UrlDown = "http://www.gameportal.example/";

        public static string ADGame
        {
            get
            {
                return _Url + "Box/DownAD.htm";
            }
        }

        public static string DJGame
        {
            get
            {
                return "http://box.gamebox.example";
            }
        }

        public static string LoginGame
        {
            get
            {
                return _Urls + "zhuce.php?ac=LOGIN_ACTION_KEY";
            }
        }

        public static string MainGame
        {
            get
            {
                return _Urls + "space1.php";
            }
        }

        public static string RegeditGame
        {
            get
            {
                return _Urls + "zhuce.php?ac=REGISTER_ACTION_KEY";
            }
        }

        public static string RightADGame
        {
            get
            {
                return _Url + "Box/rightAD.htm";
            }
        }

        public static string RMGame
        {
            get
            {
                return _Url + "Box/R.htm";
            }
        }

        public static string SearchGame
        {
            get
            {
                return _Url + "Box/Search_Iframe.php";
            }
        }

        public static string ServiceUrl
        {
            get
            {
                // Returns the base field itself, with no path added.
                return _Url;
            }
        }

        public static string SmallGame
        {
            get
            {
                return _Url + "fd_tag/static/topleft/0/0.html";
            }
        }

        public static string WLGame
        {
            get
            {
                return "http://box.gamebox.example/?a=1";
            }
        }

        public static string WYGame
        {
            get
            {
                return _Url + "Box/Web_Iframe.htm";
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
