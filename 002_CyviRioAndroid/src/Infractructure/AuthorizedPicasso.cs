/*
 * Creates a Picasso image loader whose downloads go through the authorized OkHttp client. Images
 * are cached on disk in the context's cache directory and in memory in an LruCache.
 */
using Android.Content;
using Square.Picasso;

namespace CyviRio.Android.Infractructure
{
    public class AuthorizedPicasso : IAuthorizedPicasso
    {
        public Picasso Picasso { get; }

        public AuthorizedPicasso(Context context)
        {
            var client = new AuthorizedOkHttpClient(context.CacheDir);
            var builder = new Picasso.Builder(context).Downloader(new OkHttpDownloader(client.GetClient()))
                                                      .MemoryCache(new LruCache(context));

            Picasso = builder.Build();
        }
    }
}
