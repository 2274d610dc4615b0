/*
 * Groups a request's URL, app context, data, result text and fields, exposing only Paramers as a
 * property.
 */
using AliCS.Plugin;
using System.Collections.Generic;

internal class PostRequest
{
    private string url;
    private AppContext app;
    private Dictionary<string, object> data;
    private string result;
    private Dictionary<string, object> fields;

    public Dictionary<string, object> Paramers { get; set; }
}
