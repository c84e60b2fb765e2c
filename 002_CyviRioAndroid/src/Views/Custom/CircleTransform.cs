/*
 * A Picasso transformation that crops a bitmap to its centred square and draws it as an
 * anti-aliased circle. The pixels outside the circle stay transparent.
 */
using Android.Graphics;
using Java.Lang;
using Square.Picasso;
using Object = Java.Lang.Object;

namespace CyviRio.Android.Views.Custom
{
    public class CircleTransform : Object, ITransformation
    {
        public Bitmap Transform(Bitmap source)
        {
            int size = Math.Min(source.Width, source.Height);

            // Offsets centre the crop. For example, 400×300 gives size 300, x 50 and y 0.
            int x = (source.Width - size) / 2;
            int y = (source.Height - size) / 2;

            Bitmap squaredBitmap = Bitmap.CreateBitmap(source, x, y, size, size);
            // CreateBitmap can return the source itself when no cropping is needed. Picasso
            // expects the source to be recycled only when a new bitmap is returned in its place.
            if (squaredBitmap != source)
            {
                source.Recycle();
            }

            Bitmap bitmap = Bitmap.CreateBitmap(size, size, source.GetConfig());

            Canvas canvas = new Canvas(bitmap);
            Paint paint = new Paint();
            BitmapShader shader = new BitmapShader(squaredBitmap, Shader.TileMode.Clamp, Shader.TileMode.Clamp);
            paint.SetShader(shader);
            paint.AntiAlias = true;

            float r = size/2f;
            canvas.DrawCircle(r, r, r, paint);

            squaredBitmap.Recycle();
            return bitmap;
        }

        public string Key
        {
            // Picasso uses this key in its cache key to tell transformed images apart from
            // untransformed ones.
            get { return "circle"; }
        }
    }
}
