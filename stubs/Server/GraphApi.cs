// Stand-in for the Facebook graph API: the routes of the core's FacebookEndpoint under /v2.10, GET only,
// answering for the Facebook user that the access_token query parameter names (the text the user signs in with).
using CyviRio.Core.Facebook;

namespace CyviRio.Stubs;

public partial class BackendServer
{
    class FbUser { public string Id, AlbumId; public List<FbPhoto> Photos = new(); }
    class FbPhoto { public string Id; public byte[] Jpeg; public int Width, Height; }

    readonly Dictionary<string, FbUser> fbUsers = new();
    long lastGraphId;

    /// <summary>Gives the Facebook user this token names a photo (in its one album, made with the first photo).
    /// The full-size image serves exactly these bytes; its size is read from the JPEG's frame header.</summary>
    public void AddFacebookPhoto(string facebookToken, byte[] jpeg)
    {
        if (string.IsNullOrWhiteSpace(facebookToken)) throw new ArgumentException("A Facebook token is required");
        var (width, height) = JpegSize(jpeg);
        lock (gate)
        {
            var f = FbFor(facebookToken);
            f.AlbumId ??= (++lastGraphId).ToString();
            f.Photos.Add(new FbPhoto { Id = (++lastGraphId).ToString(), Jpeg = jpeg.ToArray(), Width = width, Height = height });
        }
    }

    /// <summary>Width and height from the first SOFn marker of a JPEG.</summary>
    static (int, int) JpegSize(byte[] b)
    {
        for (var i = 2; b != null && b.Length > 3 && b[0] == 0xFF && b[1] == 0xD8 && i + 8 < b.Length && b[i] == 0xFF; i += 2 + (b[i + 2] << 8 | b[i + 3]))
            if (b[i + 1] is >= 0xC0 and <= 0xCF and not (0xC4 or 0xC8 or 0xCC))
                return (b[i + 7] << 8 | b[i + 8], b[i + 5] << 8 | b[i + 6]);
        throw new ArgumentException("Not a JPEG with a frame header", nameof(b));
    }

    FbUser FbFor(string token) => fbUsers.TryGetValue(token, out var f) ? f : fbUsers[token] = new FbUser { Id = (++lastGraphId).ToString() };

    FbUser Me(Req r) => fbUsers.GetValueOrDefault(r.C.Request.Query["access_token"].ToString())
        ?? throw new Fail(400, "Invalid OAuth access token");

    /// <summary>A photo with two images: a thumbnail (a quarter of the width and height, rounded down) and the full size.</summary>
    static FacebookPhotoGraph Graph(Req r, FbPhoto p) => new()
    {
        id = p.Id,
        images = new[] { (p.Width / 4, p.Height / 4), (p.Width, p.Height) }.Select(s => new FacebookPhotoImageGraph
        {
            source = $"{r.C.Request.Scheme}://{r.C.Request.Host}/v2.10/images/{p.Id}/{s.Item1}", width = s.Item1, height = s.Item2,
        }).ToList(),
    };

    void MapGraph()
    {
        Map("GET", "/v2.10/me", r =>
        {
            var f = Me(r);
            var albums = f.AlbumId == null ? new List<FacebookAlbumGraph>() : new() { new FacebookAlbumGraph { id = f.AlbumId, name = "Photos" } };
            return new FacebookAlbums { albums = new FacebookAlbumsGraph { data = albums } };
        });
        Map("GET", "/v2.10/me/photos", r => new FacebookPhotosGraph { data = Me(r).Photos.Select(p => Graph(r, p)).ToList() });
        Map("GET", "/v2.10/{id}/photos", r =>
        {
            var f = Me(r);
            if (f.AlbumId == null || f.AlbumId != r.Arg("id")) throw new Fail(404, "No such album");
            return new FacebookPhotosGraph { data = f.Photos.Select(p => Graph(r, p)).ToList() };
        });
        Map("GET", "/v2.10/{id}", r => Graph(r, Me(r).Photos.FirstOrDefault(p => p.Id == r.Arg("id")) ?? throw new Fail(404, "No such photo")));
        Map("GET", "/v2.10/images/{id}/{width:int}", r =>
        {
            var p = fbUsers.Values.SelectMany(f => f.Photos).FirstOrDefault(p => p.Id == r.Arg("id"));
            var width = int.Parse(r.Arg("width"));
            return p != null && (width == p.Width || width == p.Width / 4) ? p.Jpeg : throw new Fail(404, "No such image");
        });
    }
}
