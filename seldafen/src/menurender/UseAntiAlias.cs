  /*
   * Three scope guards each change one Graphics setting in their constructor and put the saved
   * value back in Dispose, so a using block limits anti-aliasing, ClearType text hinting or a
   * narrower clip to the drawing inside it. When guards are nested, disposing them in reverse
   * order restores each setting correctly.
   */
  using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace seldafen.menurender
{
    ////////////////// class UseAntiAlias  ////////////////////////////
    public class UseAntiAlias: IDisposable
    {
        private Graphics g;

        private SmoothingMode preMode;
        
        public UseAntiAlias(Graphics g)
        {
            this.g = g;
            // The old mode must be read before it is overwritten, or Dispose would restore
            // AntiAlias instead.
            this.preMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
        }
        
        public void Dispose()
        {
            g.SmoothingMode = preMode;
        }
      
    }
    
   ////////////////// class UseClearTypeGridFit  ////////////////////////////
    public class UseClearTypeGridFit: IDisposable
    {
        private Graphics g;

        private System.Drawing.Text.TextRenderingHint preMode;
                
        public UseClearTypeGridFit(Graphics g)
        {
            this.g = g;
            this.preMode = g.TextRenderingHint;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
        }
        
        public void Dispose()
        {
            g.TextRenderingHint = preMode;
        }
               
    }
    
    //////////////////  class UseClipping  ////////////////////////////
    public class UseClipping: IDisposable
    {
        private Graphics g;

        private Region preClip;        
        
        public UseClipping(Graphics g, GraphicsPath path)
        {
            this.g = g;
            // The Clip getter returns a Region copy that this object owns; it is reapplied and
            // then disposed in Dispose.
            this.preClip = g.Clip;
            Region newClip = preClip.Clone();
            // Intersecting with the current clip means nested clipping scopes can only shrink the
            // drawable area, never widen it.
            newClip.Intersect(path);
            g.Clip = newClip;
            // g.Clip keeps a copy, so the clone is no longer needed.
            newClip.Dispose();
        }
        
        public UseClipping(Graphics g, Region region)
        {
            this.g = g;
            this.preClip = g.Clip;
            Region newClip = preClip.Clone();
            newClip.Intersect(region);
            g.Clip = newClip;
            newClip.Dispose();
        }       
                
        public void Dispose()
        {
            // Restore first, then dispose, since the saved region is still read here.
            g.Clip = preClip;
            preClip.Dispose();
        }
               
    }
    
    
    
}
