/// <summary>
/// Plain mutable record of one photo: a local id, a server id, a name, a keyword and an image
/// string. No value is validated or linked to another, so any of them may be null until a caller
/// sets it.
/// </summary>
internal class PhotoItem
{
    private string localId;
    private string serverId;
    private string name;
    private string keyword;
    private string image;

    public string LocalId
    {
        get { return this.localId; }
        set { this.localId = value; }
    }

    public string ServerId
    {
        get { return this.serverId; }
        set { this.serverId = value; }
    }

    public string Name
    {
        get { return this.name; }
        set { this.name = value; }
    }

    public string Keyword
    {
        get { return this.keyword; }
        set { this.keyword = value; }
    }

    public string Image
    {
        get { return this.image; }
        set { this.image = value; }
    }
}
