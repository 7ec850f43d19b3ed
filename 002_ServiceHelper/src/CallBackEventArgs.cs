/*
 * Carries the results of a callback as event data: a string result, an integer result, a URL,
 * content text and an entity object. Each is a plain get/set property. The strings start empty,
 * the integer starts at zero and the entity starts null.
 */
using System;

public class CallBackEventArgs : EventArgs
{
    private string resultS = string.Empty;
    private int resultI = 0;
    private string url = string.Empty;
    private string content = string.Empty;
    private object entity;

    public string ResultS
    {
        get { return resultS; }
        set { resultS = value; }
    }

    public int ResultI
    {
        get { return resultI; }
        set { resultI = value; }
    }

    public string Url
    {
        get { return url; }
        set { url = value; }
    }

    public string Content
    {
        get { return content; }
        set { content = value; }
    }

    public object Entity
    {
        get { return entity; }
        set { entity = value; }
    }
}
