// Stand-in for the web sites that Movie411 reads: DVD Empire, Adult DVD Empire, IMDb, their image
// hosts and the maker's version file. It is not those sites. The program reaches it through
// http_proxy, and the site is the host of each requested URL. Pages are rendered from
// catalog.tsv in the shape that Form1's parsing reads; covers are blank images drawn on request.
// Usage: SiteServer.exe PORT STUBS_FOLDER
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace SiteServer
{
    class Program
    {

        static string strStubs;

        static void Main(string[] args)
        {

            strStubs = args[1];

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + args[0] + "/");
            listener.Start();

            while (true)
            {

                HttpListenerContext context = listener.GetContext();

                try
                {
                    Answer(context.Request.Url, context.Request.QueryString["q"], context.Response);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    context.Response.StatusCode = 500;
                }

                context.Response.Close();

            }

        }

        /// <summary>
        /// The catalog's rows for one site: dvd, adult or imdb. Columns: site, id, title, production
        /// year (may be empty), release date, director, cast (comma-separated), categories
        /// (comma-separated), synopsis.
        /// </summary>
        static List<string[]> Films(string strSite)
        {

            List<string[]> films = new List<string[]>();

            foreach (string strLine in File.ReadAllLines(Path.Combine(strStubs, "catalog.tsv")))
            {
                string[] strRow = strLine.Split('\t');
                if (strRow.Length == 9 && strRow[0] == strSite)
                {
                    films.Add(strRow);
                }
            }

            return films;

        }

        static string[] Film(string strSite, string strId)
        {

            foreach (string[] strRow in Films(strSite))
            {
                if (strRow[1] == strId)
                {
                    return strRow;
                }
            }

            return null;

        }

        static void Answer(Uri url, string strQuery, HttpListenerResponse response)
        {

            string strPath = url.AbsolutePath;
            string strSite = "";
            string[] strFilm;
            Match m;

            switch (url.Host)
            {
                case "www.dvdempire.com":
                    strSite = "dvd";
                    break;
                case "www.adultdvdempire.com":
                    strSite = "adult";
                    break;
                case "www.imdb.com":
                    strSite = "imdb";
                    break;
            }

            if (url.Host == "www.sample-studio.example" && strPath == "/movie411/version.txt")
            {
                Send(response, "text/plain", File.ReadAllText(Path.Combine(strStubs, "version.txt")).Trim());
            }
            else if ((strSite == "dvd" || strSite == "adult") && strPath == "/AllSearch/Search")
            {
                Send(response, "text/html", DvdSearch(url.Host, strSite, strQuery ?? ""));
            }
            else if ((strSite == "dvd" || strSite == "adult") && (m = Regex.Match(strPath, @"^/(\d+)/[^/]+\.html$")).Success && (strFilm = Film(strSite, m.Groups[1].Value)) != null)
            {
                Send(response, "text/html", DvdDetail(strFilm));
            }
            else if (strSite == "imdb" && strPath == "/find")
            {
                Send(response, "text/html", ImdbFind(strQuery ?? ""));
            }
            else if (strSite == "imdb" && (m = Regex.Match(strPath, @"^/title/(tt\d+)/?$")).Success && (strFilm = Film("imdb", m.Groups[1].Value)) != null)
            {
                Send(response, "text/html", ImdbTitle(strFilm));
            }
            else if ((m = Regex.Match(strPath, @"/(\d+)(b?h)?\.jpg$")).Success && (Film("dvd", m.Groups[1].Value) != null || Film("adult", m.Groups[1].Value) != null))
            {
                // The listed cover, its large front ("h") and its back ("bh").
                SendImage(response, m.Groups[2].Value == "" ? new Size(135, 190) : new Size(350, 500), ImageFormat.Jpeg, "image/jpeg");
            }
            else if (url.Host + strPath == "images.dvdempire.com/res/pm/nophoto_135.gif" || url.Host + strPath == "cdn1a.dvdempire.org/res/pm/nophoto_135.gif" || url.Host + strPath == "ia.imdb.com/media/imdb/01/I/37/58/83/10.gif")
            {
                SendImage(response, new Size(135, 190), ImageFormat.Gif, "image/gif");
            }
            else
            {
                response.StatusCode = 404;
            }

        }

        static void Send(HttpListenerResponse response, string strType, string strBody)
        {

            byte[] bytes = Encoding.UTF8.GetBytes(strBody);
            response.ContentType = strType + "; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);

        }

        static void SendImage(HttpListenerResponse response, Size size, ImageFormat format, string strType)
        {

            MemoryStream ms = new MemoryStream();

            using (Bitmap bmp = new Bitmap(size.Width, size.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                }
                bmp.Save(ms, format);
            }

            response.ContentType = strType;
            response.ContentLength64 = ms.Length;
            ms.WriteTo(response.OutputStream);

        }

        static string Slug(string strTitle)
        {
            return Regex.Replace(strTitle.ToLowerInvariant(), "[^a-z0-9]+", "-").Trim('-');
        }

        /// <summary>
        /// One result a line, the whole result on that line, with a space after href=".
        /// </summary>
        static string DvdSearch(string strHost, string strSite, string strQuery)
        {

            StringBuilder sb = new StringBuilder("<html>\n<body>\n<h1>Search Results</h1>\n");
            int intRank = 0;

            foreach (string[] strFilm in Films(strSite))
            {
                if (strFilm[2].IndexOf(strQuery, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    string strTitle = WebUtility.HtmlEncode(strFilm[2]);
                    intRank++;
                    sb.Append("<span class=\"rank\">" + intRank + ".</span><a href=\" /" + strFilm[1] + "/" + Slug(strFilm[2]) + ".html\" class=\"boxcover\" title=\"" + strTitle + "\">");
                    sb.Append("<img src=\"http://images." + strHost.Substring(4) + "/res/movies/" + strFilm[1] + ".jpg\" alt=\"" + strTitle + "\" /></a>\n");
                }
            }

            if (intRank == 0)
            {
                sb.Append("<p>No results.</p>\n");
            }

            return sb.Append("</body>\n</html>\n").ToString();

        }

        static string DvdDetail(string[] strFilm)
        {

            StringBuilder sb = new StringBuilder();
            string strTitle = WebUtility.HtmlEncode(strFilm[2]);

            sb.Append("<html>\n<head><title>" + strTitle + "</title></head>\n<body>\n<h1>" + strTitle + "</h1>\n");
            sb.Append("<h2>Synopsis</h2>\n<p>" + WebUtility.HtmlEncode(strFilm[8]) + "</p>\n");
            sb.Append("<h2>Product Information</h2>\n<h3>Details</h3>\n");
            if (strFilm[3] != "")
            {
                sb.Append("<strong>Production Year</strong> " + strFilm[3] + "<br />\n");
            }
            sb.Append("<strong>Released</strong> " + strFilm[4] + "<br />\n");
            sb.Append("<h2>Cast &amp; Crew</h2>\n<h3>Cast</h3>\n");
            sb.Append(string.Join(", ", Array.ConvertAll(strFilm[6].Split(','), s => "<a href=\"/cast/" + Slug(s) + ".html\" class=\"Person\">" + WebUtility.HtmlEncode(s.Trim()) + "</a>")) + "\n");
            sb.Append("<h3>Director</h3>\n<a href=\"/cast/" + Slug(strFilm[5]) + ".html\" class=\"Person\">" + WebUtility.HtmlEncode(strFilm[5]) + "</a>\n");
            sb.Append("<h2>Categories</h2>\n");
            foreach (string strCategory in strFilm[7].Split(','))
            {
                sb.Append("<a href=\"/category/" + Slug(strCategory) + ".html\">" + WebUtility.HtmlEncode(strCategory.Trim()) + "</a><br />\n");
            }
            sb.Append("<h2>Bargains</h2>\n<p>None today.</p>\n</body>\n</html>\n");

            return sb.ToString();

        }

        /// <summary>
        /// Each result has a picture anchor and a text anchor. When there are results, one more
        /// anchor, to the advanced search, comes before them.
        /// </summary>
        static string ImdbFind(string strQuery)
        {

            StringBuilder sb = new StringBuilder("<html>\n<body>\n<h1>IMDb Title Search</h1>\n");
            string strClick = " onclick=\"(new Image()).src='/rg/find-title/title_popular/images/b.gif';\"";
            bool blnFound = false;

            foreach (string[] strFilm in Films("imdb"))
            {
                if (strFilm[2].IndexOf(strQuery, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    if (!blnFound)
                    {
                        sb.Append("<p><a href=\"/search/title?title=" + Uri.EscapeDataString(strQuery) + "\"" + strClick + ">More title matches</a></p>\n<table>\n");
                        blnFound = true;
                    }
                    string strHref = "<a href=\"/title/" + strFilm[1] + "/\"" + strClick + ">";
                    string strTitle = strFilm[2].Replace("&", "&#x26;").Replace("\"", "&#x22;").Replace("'", "&#x27;");
                    sb.Append("<tr><td>" + strHref + "<img src=\"http://ia.imdb.com/media/imdb/01/I/37/58/83/10.gif\" width=\"23\" height=\"32\" border=\"0\"></a></td><td>" + strHref + strTitle + "</a> (" + strFilm[3] + ")</td></tr>\n");
                }
            }

            if (blnFound)
            {
                sb.Append("</table>\n");
            }
            else
            {
                sb.Append("<p>No Matches.</p>\n");
            }

            return sb.Append("</body>\n</html>\n").ToString();

        }

        /// <summary>
        /// The labels on their own line before their value, as Form1 rewrites them.
        /// </summary>
        static string ImdbTitle(string[] strFilm)
        {

            StringBuilder sb = new StringBuilder();
            string strTitle = strFilm[2].Replace("&", "&#38;");

            sb.Append("<html>\n<head><title>" + strTitle + " (" + strFilm[3] + ")</title></head>\n<body>\n<h1>" + strTitle + " <span>(" + strFilm[3] + ")</span></h1>\n");
            sb.Append("<h3>Overview</h3>\n");
            sb.Append("<div class=\"info\"><h5>Director:</h5>\n<a href=\"/name/" + Slug(strFilm[5]) + "/\">" + strFilm[5] + "</a></div>\n");
            sb.Append("<div class=\"info\"><h5>Release Date:</h5> \n" + strFilm[4] + "</div>\n");
            sb.Append("<div class=\"info\"><h5>Genre:</h5>\n" + string.Join(" | ", Array.ConvertAll(strFilm[7].Split(','), s => "<a href=\"/Sections/Genres/" + s.Trim() + "/\">" + s.Trim() + "</a>")) + "</div>\n");
            sb.Append("<div class=\"info\"><h5>Plot Outline:</h5>\n" + strFilm[8].Replace("&", "&#38;") + "\n<a class=\"tn15more\" href=\"/title/" + strFilm[1] + "/plotsummary\">more</a></div>\n");
            sb.Append("<div class=\"headerinline\"> <h3>Cast</h3>&nbsp;<small>(Cast overview, first billed only)</small>&nbsp; </div>\n<table class=\"cast\">\n");
            foreach (string strActor in strFilm[6].Split(','))
            {
                sb.Append("<tr><td class=\"nm\"><a href=\"/name/" + Slug(strActor) + "/\">" + strActor.Trim() + "</a></td></tr>\n");
            }
            sb.Append("</table>\n<h3>FAQ</h3>\n<p>No questions yet.</p>\n</body>\n</html>\n");

            return sb.ToString();

        }

    }

}
