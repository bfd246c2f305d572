// STAND-IN (stubs/): the store's pages, built from products.json; the line shapes are the ones the
// program's parsers read (LoginForm/CheckIfLoggedIn, FormMain.GetHistoryData,
// GetRenrovanLibraryPageData, DownloadProductDataForm, FormProductUrlManager, UpdatesForm).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace StoreServer
{
    class Pages
    {
        readonly StoreData data;
        readonly string site;   // scheme and host the request came in on, e.g. http://127.0.0.1:8787

        public Pages(StoreData data, string site)
        {
            this.data = data;
            this.site = site;
        }

        static string Page(string bodyClass, string title, string body)
        {
            return "<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<title>" + Enc(title) + "</title>\r\n</head>\r\n"
                + "<body class=\"" + bodyClass + "\">\r\n" + body + "</body>\r\n</html>\r\n";
        }

        static string Enc(string text)
        {
            return WebUtility.HtmlEncode(text ?? "");
        }

        public string Home()
        {
            return Page(" cms-index-index", "RENROVAN3D", "<h1>RENROVAN3D</h1>\r\n<a href=\"/customer/account/login/\">Sign in</a>\r\n");
        }

        public string Login()
        {
            return Page(" customer-account-login", "Customer Login",
                "<form action=\"/customer/account/loginPost/\" method=\"post\">\r\n"
                + "<input type=\"email\" name=\"email\">\r\n<input type=\"password\" name=\"password\">\r\n"
                + "<button type=\"submit\">Sign In</button>\r\n</form>\r\n");
        }

        public string Account()
        {
            return Page(" customer-account-index", "My Account",
                "<h1>My Account</h1>\r\n<p>" + Enc(data.account.email) + "</p>\r\n"
                + "<a href=\"/store/product/legacy_history_category\">Purchase history</a>\r\n");
        }

        // The page names its own address on one line; the products go on one script line:
        // 41 characters up to the x_limit digits, the JSON array right after ", x_data:", and "})".
        public string History(string ownUrl)
        {
            List<Dictionary<string, object>> items = new List<Dictionary<string, object>>();
            foreach (StoreProduct p in data.products.Where(p => p.owned))
            {
                string id = p.id.ToString();
                items.Add(new Dictionary<string, object>
                {
                    { "product_customer_id", data.account.customerId + id },
                    { "customer_id", data.account.customerId },
                    { "product_id", id },
                    { "order_item_id", p.orderId + id },
                    { "parent_id", "0" },
                    { "ordered_at", p.orderedAt },
                    { "order_id", p.orderId },
                    { "name", p.name },
                    { "entity_id", id },
                    { "entity_type_id", "4" },
                    { "attribute_set_id", "9" },
                    { "type_id", p.type },
                    { "sku", id },
                    { "has_options", "0" },
                    { "required_options", "0" },
                    { "created_at", p.orderedAt },
                    { "updated_at", p.orderedAt },
                    { "increment_id", (100000000 + Convert.ToInt32(p.orderId)).ToString() },
                    { "dim_ready", p.dimReady ? "1" : "0" }
                });
            }
            string json = new JavaScriptSerializer().Serialize(items);
            return Page(" store-product-legacy_history_category", "Purchase History",
                "<div class=\"page-url\">\r\n" + ownUrl + "\r\n</div>\r\n"
                + "<script type=\"text/javascript\">\r\n"
                + "RENROVAN.History.item({x_limit: " + items.Count + ", x_data:" + json + "})\r\n"
                + "</script>\r\n");
        }

        // ["OK","<library page html as a JSON string>"] for an owned product.
        public string LibraryJson(StoreProduct p)
        {
            if (!p.owned)
                return "[\"NOT-OK\"," + JsonString("This product is not in your library.") + "]";
            StringBuilder html = new StringBuilder();
            html.Append("<div class=\"library-item\" id=\"prod_" + p.id + "\">\r\n");
            html.Append("<h2 class=\"bold\">" + Enc(p.name) + "</h2>\r\n");
            for (int n = 1; n <= p.galleryImages; n++)
                html.Append("<img src=\"https://gcdn.renrovan3d.com/gallery/" + p.id + "/" + p.id + "-" + n + ".jpg\" alt=\"\">\r\n");
            DateTime ordered = DateTime.ParseExact(p.orderedAt, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            // The order link and the purchase date share one line: RestoreData reads the date only there.
            html.Append("<p class=\"order\">Order <a href=\"/sales/order/view/order_id/" + p.orderId + "/\">#" + (100000000 + Convert.ToInt32(p.orderId)) + "</a>, purchased "
                + ordered.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</p>\r\n");
            html.Append("<p class=\"license\">License: " + Enc(p.license) + "</p>\r\n");
            html.Append(p.dimReady ? "<p class=\"dim\">Install Manager Ready</p>\r\n" : "<p class=\"dim\">Manual install</p>\r\n");
            if (p.type == "bundle")
                html.Append("<p class=\"bundle-note\">This product is a bundle</p>\r\n");
            html.Append("<div class=\"accordian\">\r\n<div class=\"short-desc\">\r\n<p>" + Enc(p.description) + "</p>\r\n</div>\r\n");
            html.Append("<div class=\"data data_for_whats_included\">\r\n");
            foreach (string item in p.included ?? new string[0])
                html.Append("<p>" + Enc(item) + "</p>\r\n");
            html.Append("</div>\r\n");
            if (p.type == "bundle")
            {
                html.Append("<div class=\"info-box\">\r\n<p>This bundle includes:</p>\r\n");
                foreach (int item in p.bundleItems ?? new int[0])
                    html.Append("<a href=\"/catalog/product/view/id/" + item + "\">" + Enc(NameOf(item)) + "</a><br>\r\n");
                html.Append("<div class=\"clear\"></div>\r\n</div>\r\n");
            }
            html.Append("<hr>\r\n</div>\r\n</div>\r\n");
            return "[\"OK\"," + JsonString(html.ToString()) + "]";
        }

        // A JSON string as the store's library endpoint writes it: slashes, tags and non-ASCII escaped.
        static string JsonString(string text)
        {
            StringBuilder json = new StringBuilder("\"");
            foreach (char c in text)
            {
                switch (c)
                {
                    case '"': json.Append("\\\""); break;
                    case '\\': json.Append("\\\\"); break;
                    case '/': json.Append("\\/"); break;
                    case '\r': json.Append("\\r"); break;
                    case '\n': json.Append("\\n"); break;
                    case '\t': json.Append("\\t"); break;
                    default:
                        if (c == '<' || c == '>' || c == '&' || c < ' ' || c > '~')
                            json.Append("\\u" + ((int)c).ToString("x4"));
                        else
                            json.Append(c);
                        break;
                }
            }
            return json.Append("\"").ToString();
        }

        string NameOf(int id)
        {
            StoreProduct p = data.products.Find(x => x.id == id);
            return p == null ? id.ToString() : p.name;
        }

        // The product page: the "sku" line and canonical link (URL manager), the product-view line,
        // and between <li class="main_view"> and <!-- end main_view --> one line per field that
        // DownloadProductDataForm reads (its markers in HelpLinks.cs).
        public string ProductPage(StoreProduct p)
        {
            StringBuilder html = new StringBuilder();
            html.Append("<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<title>" + Enc(p.name) + "</title>\r\n");
            html.Append("<script type=\"application/ld+json\">\r\n{\r\n\"name\": " + JsonString(p.name) + ",\r\n\"sku\": \"" + p.id + "\"\r\n}\r\n</script>\r\n");
            html.Append("<link rel=\"canonical\" href=\"https://www.renrovan3d.com/" + Slug(p.name) + ".html\">\r\n");
            html.Append("</head>\r\n<body class=\"catalog-product-view\">\r\n");
            html.Append("<div class=\"product-view\">\r\n<ul class=\"product-main\">\r\n<li class=\"main_view\">\r\n");
            for (int n = 1; n <= p.promoImages; n++)
                html.Append("<img data-zoom-src=\"" + site + "/media/promo/" + p.id + "/" + p.id + "-" + n + ".jpg\" alt=\"" + Enc(p.name) + " " + n + "\">\r\n");
            html.Append("<div class=\"product-gallery-end\"></div>\r\n");
            html.Append("<div class=\"product-artists\">Artists:</div>\r\n");
            string[] artists = p.artists ?? new string[0];
            for (int a = 0; a < artists.Length; a++)
            {
                if (a > 0)
                    html.Append("<span class=\"separator\">,</span>\r\n");
                html.Append("<a href=\"/artists/" + Slug(artists[a]) + "\">" + Enc(artists[a]) + "</a>\r\n");
            }
            if (p.originals)
                html.Append("<span class=\"separator\">,</span>\r\n<a href=\"/originals/\">RENROVAN Originals</a>\r\n");
            html.Append("</div>\r\n");
            if (p.required != null && p.required.Length > 0)
            {
                html.Append("<div class=\"product_required\">Required Products:</div>\r\n<ul class=\"required_list\">\r\n");
                foreach (int id in p.required)
                    html.Append("<li data-id=\"" + id + "\"><a href=\"/catalog/product/view/id/" + id + "\">" + Enc(NameOf(id)) + "</a></li>\r\n");
                html.Append("</ul>\r\n");
            }
            if (!string.IsNullOrEmpty(p.figures))
                html.Append("<div class=\"compatible_title\">Compatible Figures:</div>\r\n" + Enc(p.figures) + "\r\n");
            html.Append("<div class=\"compatible_software\">\r\n<strong>Compatible Software: </strong>\r\n" + Enc(p.software) + "</div>\r\n");
            html.Append("<div class=\"fileformat\">\r\n<strong>File Formats:</strong>\r\n" + Enc(p.formats) + "\r\n</div>\r\n");
            if (p.type == "bundle")
            {
                html.Append("<li id=\"bundle_info\">\r\n<div class=\"bundle_title\">This Bundle Includes:</div>\r\n");
                html.Append("<ul class=\"bundle_items\" data-products=\"" + string.Join(",", p.bundleItems ?? new int[0]) + "\"></ul>\r\n</li>\r\n");
            }
            if (p.inBundles != null && p.inBundles.Length > 0)
            {
                html.Append("<li id=\"bundle_list\">\r\n<h4><a href=\"/bundles\">Bundles</a></h4>\r\n");
                html.Append("<ul class=\"renrovan-slab \" data-showowned=\"0\" data-product=in-bundle-list:" + string.Join(",", p.inBundles) + "_>\r\n</ul>\r\n</li>\r\n");
            }
            html.Append("<div class=\"description\">\r\n<h3>Details</h3>\r\n<p>" + Enc(p.description) + "</p>\r\n</div>\r\n");
            html.Append("<div id=\"product-attribute-specs-table\">\r\n<ul class=\"included\">\r\n");
            foreach (string item in p.included ?? new string[0])
                html.Append("<li>" + Enc(item) + "</li>\r\n");
            html.Append("</ul>\r\n<hr />\r\n</div>\r\n");
            if (!string.IsNullOrEmpty(p.notes))
                html.Append("<h3>Notes</h3>\r\n<p>" + Enc(p.notes) + "</p>\r\n<div class=\"clear\"></div>\r\n");
            if (p.docs)
                html.Append("<li class=\"product_doc\">\r\n<h3>Documentation</h3>\r\n<ul class=\"doc_list\" data-ids=\"" + p.id + "\"></ul>\r\n</li>\r\n");
            html.Append("<!-- end main_view -->\r\n</li>\r\n</ul>\r\n</div>\r\n</body>\r\n</html>\r\n");
            return html.ToString();
        }

        static string Slug(string name)
        {
            StringBuilder slug = new StringBuilder();
            foreach (char c in name.ToLowerInvariant())
                slug.Append(char.IsLetterOrDigit(c) ? c : '-');
            return slug.ToString();
        }

        // The update info page; UpdatesForm reads the version line word by word:
        // <!-- current version: v<N> <zip> <zip size> <package> <package size> -->
        // (the one package the server has, the zip, stands in both places).
        public string Updates(string zipName, int zipSize)
        {
            return "<!DOCTYPE html>\r\n<html>\r\n<head>\r\n<title>Product Manager RENROVAN updates</title>\r\n</head>\r\n<body>\r\n"
                + "<!-- current version: " + data.update.version + " " + zipName + " " + zipSize + " " + zipName + " " + zipSize + " -->\r\n"
                + "<h2>Product Manager RENROVAN " + Enc(data.update.version) + "</h2>\r\n"
                + "<p><a href=\"" + zipName + "\">" + zipName + "</a> (" + zipSize + " bytes)</p>\r\n</body>\r\n</html>\r\n";
        }
    }
}
