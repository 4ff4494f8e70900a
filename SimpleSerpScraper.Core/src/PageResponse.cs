/*
 * Sends a prepared HttpWebRequest and records the outcome in a PageResponse: final URI, status,
 * content type and length, cookies, headers, and the body when its type matches the wanted MIME
 * type. Errors raised while getting or reading the response become a status code on the returned
 * object, so callers check HttpStatusCode rather than catch exceptions.
 */
using System;
using System.IO;
using System.Net;
using log4net;

namespace SimpleSerpScraper.Core {
    class PageResponse {

        static readonly ILog _logger = LogManager.GetLogger(typeof(PageResponse).FullName);

        internal Uri Uri { get; set; }
        internal string Content { get; set; }
        internal string ContentType { get; set; }
        internal long ContentLength { get; set; }
        internal HttpStatusCode HttpStatusCode { get; set; }
        internal CookieContainer Cookies { get; set; }
        internal WebHeaderCollection Headers { get; set; }

        /// <summary>
        /// A failed request still returns non-null Cookies and Headers; a successful one replaces
        /// Headers with the response's own.
        /// </summary>
        internal PageResponse() {
            Cookies = new CookieContainer();
            Headers = new WebHeaderCollection();
        }

        internal static PageResponse Process(HttpWebRequest request, string mime = "text/html") {
            var pageResponse = new PageResponse();
            _logger.Info("URL: " + request.RequestUri);

            try {
                using (var response = (HttpWebResponse) request.GetResponse()) {

                    pageResponse.Headers = response.Headers;
                    pageResponse.Uri = response.ResponseUri;

                    // A Location header overrides Uri and is resolved against the response URI, so
                    // a relative value becomes absolute: a response at /a/b with Location c gives
                    // /a/c on the same host.
                    var location = response.Headers["Location"];
                    if (location != null) {
                        pageResponse.Uri = new Uri(response.ResponseUri, location);
                    }

                    pageResponse.HttpStatusCode = response.StatusCode;

                    pageResponse.ContentType = response.ContentType;
                    pageResponse.ContentLength = response.ContentLength;

                    if (response.Cookies != null && response.Cookies.Count > 0) {
                        pageResponse.Cookies.Add(response.Cookies);
                    }

                    // With no Content-Type the body is never read and Content stays null.
                    if (String.IsNullOrEmpty(response.ContentType)) {
                        return pageResponse;
                    }

                    // The match is a case-insensitive substring test, so "text/html;
                    // charset=utf-8" passes for the default mime, and an empty mime reads a body
                    // of any type.
                    if (response.ContentType.IndexOf(mime, StringComparison.OrdinalIgnoreCase) > -1 ||
                        String.IsNullOrEmpty(mime)) {

                        using (var stream = response.GetResponseStream()) {

                            if (stream == null) {
                                return pageResponse;
                            }

                            using (var objReader = new StreamReader(stream)) {
                                pageResponse.Content = objReader.ReadToEnd();
                            }
                        }
                    }
                }
            } catch (WebException exception) {
                // An HTTP error status such as 404 arrives as a WebException that carries a
                // response, whose real status is kept. Without a response, a DNS failure maps to
                // 502, a timeout to 408 and anything else to 400.
                if (exception.Response != null) {
                    pageResponse.HttpStatusCode = ((HttpWebResponse) exception.Response).StatusCode;
                    exception.Response.Close();
                } else {
                    if (exception.Status == WebExceptionStatus.NameResolutionFailure) {
                        pageResponse.HttpStatusCode = HttpStatusCode.BadGateway;
                    } else if (exception.Status == WebExceptionStatus.Timeout) {
                        pageResponse.HttpStatusCode = HttpStatusCode.RequestTimeout;
                    } else {
                        pageResponse.HttpStatusCode = HttpStatusCode.BadRequest;
                    }
                }
            } catch (Exception) {
                pageResponse.HttpStatusCode = HttpStatusCode.BadRequest;
            }

            return pageResponse;
        }
    }
}
