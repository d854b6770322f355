// Stand-in engine for Mono's System.Windows.Forms.WebBrowser, not a browser.
// Mono loads it with MONO_BROWSER_ENGINE=webkit (assembly "mono-webkit", class Mono.WebKit.WebBrowser).
// It fetches pages over HTTP from the address in PAN_SITE (the stand-in court site), keeps the
// address that was asked for as the document's Url, parses the page with HtmlAgilityPack, runs no
// JavaScript (a script call submits the page's first form with script=name and each argument as
// arg) and draws nothing. Members that Mono's WebBrowser does not call for Pan are left unimplemented.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using HtmlAgilityPack;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

#pragma warning disable 67 // events the stand-in never raises

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        private SynchronizationContext _ui;
        private readonly CookieContainer _cookies = new CookieContainer();
        private Document _document;

        public bool Load(IntPtr handle, int width, int height)
        {
            // Load events are posted to the message loop of the thread that made the control.
            _ui = new WindowsFormsSynchronizationContext();
            return true;
        }

        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }

        public IDocument Document => _document;
        public INavigation Navigation => this;

        public void Go(string url) => Request(url, "GET", null);
        public void Go(string url, LoadFlags flags) => throw new NotImplementedException();

        /// <summary>
        /// Sends the request later, from the UI loop, as a browser does after Navigate returns.
        /// </summary>
        internal void Request(string url, string method, string formData)
        {
            _ui.Post(_ => Fetch(url, method, formData), null);
        }

        private void Fetch(string url, string method, string formData)
        {
            HttpWebResponse response;
            try
            {
                response = Send(url, method, formData);
                while ((int)response.StatusCode >= 300 && (int)response.StatusCode < 400)
                {
                    url = new Uri(new Uri(url), response.Headers["Location"]).ToString();
                    response.Close();
                    response = Send(url, "GET", null);
                }
            }
            catch (WebException ex)
            {
                Console.Error.WriteLine("mono-webkit: " + url + ": " + ex.Message);
                if (ex.Response == null) return;
                response = (HttpWebResponse)ex.Response;
            }

            string html;
            using (response)
            {
                if (response.StatusCode == HttpStatusCode.NoContent) return;
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    html = reader.ReadToEnd();
            }

            LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, ""));
            _document = new Document(this, url, html);
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
        }

        /// <summary>
        /// The page's own address is kept; the request itself goes to the stand-in site.
        /// </summary>
        private HttpWebResponse Send(string url, string method, string formData)
        {
            Uri site = new Uri(Environment.GetEnvironmentVariable("PAN_SITE") ?? "http://127.0.0.1:8123");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(site, new Uri(url).PathAndQuery));
            request.Method = method;
            request.AllowAutoRedirect = false;
            request.CookieContainer = _cookies;
            if (formData != null)
            {
                byte[] body = Encoding.UTF8.GetBytes(formData);
                request.ContentType = "application/x-www-form-urlencoded";
                using (Stream stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            return (HttpWebResponse)request.GetResponse();
        }

        public bool Initialized => throw new NotImplementedException();
        public IWindow Window => throw new NotImplementedException();
        public bool Offline { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public void Render(byte[] data) => throw new NotImplementedException();
        public void Render(string html) => throw new NotImplementedException();
        public void Render(string html, string uri, string contentType) => throw new NotImplementedException();
        public void ExecuteScript(string script) => throw new NotImplementedException();

        public bool CanGoBack => throw new NotImplementedException();
        public bool CanGoForward => throw new NotImplementedException();
        public int HistoryCount => throw new NotImplementedException();
        public bool Back() => throw new NotImplementedException();
        public bool Forward() => throw new NotImplementedException();
        public void Home() => throw new NotImplementedException();
        public void Reload() => throw new NotImplementedException();
        public void Reload(ReloadOption option) => throw new NotImplementedException();
        public void Stop() => throw new NotImplementedException();
        public void Go(int index) => throw new NotImplementedException();
        public void Go(int index, bool relative) => throw new NotImplementedException();

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event Mono.WebBrowser.ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;
    }

    /// <summary>
    /// The INode part that Pan does not use.
    /// </summary>
    public abstract class Node : INode
    {
        public INode InsertBefore(INode newChild, INode refChild) => throw new NotImplementedException();
        public INode ReplaceChild(INode newChild, INode oldChild) => throw new NotImplementedException();
        public INode RemoveChild(INode child) => throw new NotImplementedException();
        public INode AppendChild(INode child) => throw new NotImplementedException();
        public void FireEvent(string name) => throw new NotImplementedException();
        public void AttachEventHandler(string name, EventHandler handler) => throw new NotImplementedException();
        public void DetachEventHandler(string name, EventHandler handler) => throw new NotImplementedException();
        public void AttachEventHandler(string name, Delegate handler) => throw new NotImplementedException();
        public void DetachEventHandler(string name, Delegate handler) => throw new NotImplementedException();
        public IAttributeCollection Attributes => throw new NotImplementedException();
        public INodeList ChildNodes => throw new NotImplementedException();
        public INode FirstChild => throw new NotImplementedException();
        public INode LastChild => throw new NotImplementedException();
        public string LocalName => throw new NotImplementedException();
        public INode Next => throw new NotImplementedException();
        public IDocument Owner => throw new NotImplementedException();
        public INode Parent => throw new NotImplementedException();
        public INode Previous => throw new NotImplementedException();
        public NodeType Type => throw new NotImplementedException();
        public string Value { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IntPtr AccessibleObject => throw new NotImplementedException();

        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnFocus, OnBlur;
    }

    public class Document : Node, IDocument
    {
        private readonly WebBrowser _browser;
        private readonly HtmlAgilityPack.HtmlDocument _html = new HtmlAgilityPack.HtmlDocument();

        static Document()
        {
            // A form holds its fields, as in a browser.
            HtmlNode.ElementsFlags.Remove("form");
        }

        public Document(WebBrowser browser, string url, string html)
        {
            _browser = browser;
            Url = url;
            _html.LoadHtml(html);
        }

        public string Url { get; }

        public IElement Body => new Element(_html.DocumentNode.Descendants("body").FirstOrDefault() ?? _html.DocumentNode);

        public IElementCollection GetElementsByTagName(string name) => new Element(_html.DocumentNode).GetElementsByTagName(name);

        /// <summary>
        /// Mono hands a call such as eval ('goMove("4")'); the page's first form is submitted
        /// with script=goMove and arg=4.
        /// </summary>
        public string InvokeScript(string script)
        {
            Match call = Regex.Match(script, @"(\w+)\((.*)\)'\);\s*$");
            List<string> fields = new List<string> { Field("script", call.Groups[1].Value) };
            foreach (Match arg in Regex.Matches(call.Groups[2].Value, @"""([^""]*)""|([^,\s]+)"))
                fields.Add(Field("arg", arg.Groups[1].Success ? arg.Groups[1].Value : arg.Groups[2].Value));

            HtmlNode form = _html.DocumentNode.Descendants("form").First();
            foreach (HtmlNode input in form.Descendants().Where(n => n.Attributes.Contains("name")))
            {
                string name = input.GetAttributeValue("name", "");
                if (input.Name == "input")
                {
                    string type = input.GetAttributeValue("type", "text").ToLowerInvariant();
                    if ((type == "checkbox" || type == "radio") && !input.Attributes.Contains("checked")) continue;
                    fields.Add(Field(name, input.GetAttributeValue("value", type == "checkbox" || type == "radio" ? "on" : "")));
                }
                else if (input.Name == "select")
                {
                    List<HtmlNode> options = input.Descendants("option").ToList();
                    HtmlNode option = options.LastOrDefault(o => o.Attributes.Contains("selected")) ?? options.FirstOrDefault();
                    if (option != null) fields.Add(Field(name, option.GetAttributeValue("value", option.InnerText)));
                }
            }

            string method = form.GetAttributeValue("method", "get").ToUpperInvariant();
            string action = new Uri(new Uri(Url), form.GetAttributeValue("action", Url)).ToString();
            string data = string.Join("&", fields);
            if (method == "POST") _browser.Request(action, "POST", data);
            else _browser.Request(action.Split('?')[0] + "?" + data, "GET", null);
            return null;
        }

        private static string Field(string name, string value) => Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(value);

        public IAttribute CreateAttribute(string name) => throw new NotImplementedException();
        public IElement CreateElement(string tagName) => throw new NotImplementedException();
        public IElement GetElementById(string id) => throw new NotImplementedException();
        public IElement GetElement(int x, int y) => throw new NotImplementedException();
        public void Write(string text) => throw new NotImplementedException();
        public IElement Active => throw new NotImplementedException();
        public string ActiveLinkColor { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IElementCollection Anchors => throw new NotImplementedException();
        public IElementCollection Applets => throw new NotImplementedException();
        public string Background { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string BackColor { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string Charset { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string Cookie { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IElement DocumentElement => throw new NotImplementedException();
        public IDocumentType DocType => throw new NotImplementedException();
        public string Domain => throw new NotImplementedException();
        public string ForeColor { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IElementCollection Forms => throw new NotImplementedException();
        public IElementCollection Images => throw new NotImplementedException();
        public IDOMImplementation Implementation => throw new NotImplementedException();
        public string LinkColor { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IElementCollection Links => throw new NotImplementedException();
        public IStylesheetList Stylesheets => throw new NotImplementedException();
        public string Title { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string VisitedLinkColor { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public IWindow Window => throw new NotImplementedException();
        public event EventHandler LoadStopped;
    }

    public class Element : Node, IElement
    {
        private readonly HtmlNode _node;

        public Element(HtmlNode node)
        {
            _node = node;
        }

        public string InnerHTML { get => _node.InnerHtml; set => throw new NotImplementedException(); }
        public string InnerText { get => _node.InnerText; set => throw new NotImplementedException(); }
        public bool HasAttribute(string name) => _node.Attributes.Contains(name);
        public string GetAttribute(string name) => _node.GetAttributeValue(name, null);
        public void SetAttribute(string name, string value) => _node.SetAttributeValue(name, value);

        public IElementCollection GetElementsByTagName(string name)
        {
            ElementCollection elements = new ElementCollection();
            foreach (HtmlNode node in _node.Descendants(name.ToLowerInvariant()))
                elements.Add(new Element(node));
            return elements;
        }

        public IElement AppendChild(IElement child) => throw new NotImplementedException();
        public void Blur() => throw new NotImplementedException();
        public void Focus() => throw new NotImplementedException();
        public void ScrollIntoView(bool alignWithTop) => throw new NotImplementedException();
        public IElementCollection All => throw new NotImplementedException();
        public IElementCollection Children => throw new NotImplementedException();
        public int ClientWidth => throw new NotImplementedException();
        public int ClientHeight => throw new NotImplementedException();
        public int ScrollHeight => throw new NotImplementedException();
        public int ScrollWidth => throw new NotImplementedException();
        public int ScrollLeft { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public int ScrollTop { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public int OffsetHeight => throw new NotImplementedException();
        public int OffsetWidth => throw new NotImplementedException();
        public int OffsetLeft => throw new NotImplementedException();
        public int OffsetTop => throw new NotImplementedException();
        public IElement OffsetParent => throw new NotImplementedException();
        public string OuterText { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string OuterHTML { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string Style { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public int TabIndex { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public string TagName => throw new NotImplementedException();
        public bool Disabled { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public Stream ContentStream => throw new NotImplementedException();
    }

    public class ElementCollection : ArrayList, IElementCollection
    {
        IElement IElementCollection.this[int index] { get => (IElement)this[index]; set => this[index] = value; }
        INode INodeList.this[int index] { get => (INode)this[index]; set => this[index] = value; }
    }
}
