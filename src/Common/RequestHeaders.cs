/*
 * Lists HTTP header names, and each member carries its exact header text in a Description
 * attribute, since identifiers cannot hold hyphens. ToString returns the identifier, so
 * ContentLength prints as "ContentLength". The text "Content-Length" comes only from reading the
 * attribute by reflection, through the field's
 * GetCustomAttribute<DescriptionAttribute>().Description.
 */
using System;
using System.ComponentModel;

namespace Common
{
    /// <summary>
    /// Values are implicit and follow declaration order, starting with CacheControl 0 and
    /// Connection 1. Inserting or moving a member renumbers every member after it.
    /// </summary>
    public enum RequestHeaders
    {
        [Description("Cache-Control")]
        CacheControl,

        [Description("Connection")]
        Connection,

        [Description("Date")]
        Date,

        [Description("Keep-Alive")]
        KeepAlive,

        [Description("Pragma")]
        Pragma,

        [Description("Trailer")]
        Trailer,

        [Description("Transfer-Encoding")]
        TransferEncoding,

        [Description("Upgrade")]
        Upgrade,

        [Description("Via")]
        Via,

        [Description("Warning")]
        Warning,

        [Description("Allow")]
        Allow,

        [Description("Content-Length")]
        ContentLength,

        [Description("Content-Type")]
        ContentType,

        [Description("Content-Encoding")]
        ContentEncoding,

        [Description("Content-Language")]
        ContentLanguage,

        [Description("Content-Location")]
        ContentLocation,

        [Description("Content-MD5")]
        ContentMd5,

        [Description("Content-Range")]
        ContentRange,

        [Description("Expires")]
        Expires,

        [Description("Last-Modified")]
        LastModified,

        [Description("Accept")]
        Accept,

        [Description("Accept-Charset")]
        AcceptCharset,

        [Description("Accept-Encoding")]
        AcceptEncoding,

        [Description("Accept-Language")]
        AcceptLanguage,

        [Description("Authorization")]
        Authorization,

        [Description("Cookie")]
        Cookie,

        [Description("Expect")]
        Expect,

        [Description("From")]
        From,

        [Description("Host")]
        Host,

        [Description("If-Match")]
        IfMatch,

        [Description("If-Modified-Since")]
        IfModifiedSince,

        [Description("If-None-Match")]
        IfNoneMatch,

        [Description("If-Range")]
        IfRange,

        [Description("If-Unmodified-Since")]
        IfUnmodifiedSince,

        [Description("Max-Forwards")]
        MaxForwards,

        [Description("Proxy-Authorization")]
        ProxyAuthorization,

        [Description("Referer")]
        Referer,

        [Description("Range")]
        Range,

        /// <summary>
        /// The attribute text "TE" differs in case from the member name Te, so a case-sensitive
        /// parse of the header text into this enum fails for it.
        /// </summary>
        [Description("TE")]
        Te,

        [Description("Translate")]
        Translate,

        [Description("User-Agent")]
        UserAgent
    }
}
