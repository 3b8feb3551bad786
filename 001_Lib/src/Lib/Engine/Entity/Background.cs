/*
 * Entity that draws an optional background display behind its visual. InitVisual asks the graphics
 * system to create the display from the descriptor's url. The callback may arrive later, so it
 * either sizes the display to the entity area plus padding or disposes of it if the entity is
 * already gone. Render moves the display along with the entity.
 */
namespace Lib.Engine.Entity
{
    using Lib.Core.Process;
    using Lib.Engine.Descriptor;
    using Lib.Engine.Graphics;
    using Lib.Engine.Graphics.Display;
    using Lib.Core.Utils;
    
    public class Background : Entity
    {
        #region Variables

        private GfxDisplay mBackground;
        private bool mDisposed;

        #endregion
        
        public Background() {}

        protected override void InitVisual()
        {
            BackgroundDescr d = Descr as BackgroundDescr; 
            // No display is requested when the descriptor is not a BackgroundDescr or its url is
            // null or empty, and Render then skips the background.
            if (d != null && d.BackgroundUrl != null && d.BackgroundUrl.Length > 0)
            {
                Singleton<Gfx>.Inst.createInstance(d.BackgroundUrl, Call<GfxDisplay>.Make(OnDisplayLoaded));
            }

            base.InitVisual();
        }

        private void OnDisplayLoaded(GfxDisplay disp)
        {
            if (mDisposed)
            {
                // The entity went before its display came: the display is released at once.
                disp.Dispose();
                return;
            }
            BackgroundDescr d = Descr as BackgroundDescr; 
            mBackground = disp;

            disp.SetPosition(d.BackgroundPadding.Val.x, d.BackgroundPadding.Val.y);
            // Padding width and height enlarge the size, e.g. an area of 100x50 with padding (-5,
            // -5, 10, 10) gives 110x60 at offset (-5, -5).
            disp.SetSize(Area.width  + d.BackgroundPadding.Val.width,
                         Area.height + d.BackgroundPadding.Val.height);
        }

        public void MeshDispose()
        {
            if (mBackground != null)
            {
                mBackground.Dispose();
                mBackground = null;
            }
        }

        public override void Dispose()
        {
            // The flag is set before the release, so a display that arrives afterwards is disposed
            // in OnDisplayLoaded instead of being kept.
            mDisposed = true;
            MeshDispose();
            base.Dispose();
        }
       
        public override void Render(float posX, float posY)
        {
            base.Render(posX, posY);

            if (mBackground != null)
            {
                BackgroundDescr d = Descr as BackgroundDescr;
                mBackground.SetPosition(posX + d.BackgroundPadding.Val.x, posY + d.BackgroundPadding.Val.y);
            }
        }
    }
}
