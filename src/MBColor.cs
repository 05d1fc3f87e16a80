/*
 * Holds one color as both red, green and blue channels (0–255) and hue (degrees), saturation and
 * brightness (0–100), and converts between them. Building from a Color fills the channels and then
 * derives hue, saturation and brightness. Building from hue, saturation and brightness runs
 * GetColor, which writes the channels back. ColorMax and ColorMin store the extreme channel in
 * shared fields that GetHue, GetSaturation and GetBrightness read right after, so each of those
 * runs them first. Changing brightness through VC or SetBrightness alters only the stored
 * brightness until GetColor is called again.
 */
namespace WelveVo {
    using System;
    using System.Drawing;
    
    
    public class MBColor {
        
        /// <summary>
        /// Set by ColorMax to the channel holding the largest value; GetHue picks its formula from
        /// it.
        /// </summary>
        private MB_Color CompMax;
        
        /// <summary>
        /// Set by ColorMin to the channel holding the smallest value.
        /// </summary>
        private MB_Color CompMin;
        
        private uint _ac = 0u;
        
        private int _rc;
        
        private int _gc;
        
        private int _bc;
        
        private int _hc;
        
        private int _sc;
        
        private int _vc;
        
        /// <summary>
        /// Largest channel value, written by ColorMax and read by the hue, saturation and
        /// brightness calculations.
        /// </summary>
        private int maxval;
        
        /// <summary>
        /// Smallest channel value, written by ColorMin.
        /// </summary>
        private int minval;
        
        public MBColor(Color color) {
            _rc = color.R;
            _gc = color.G;
            _bc = color.B;
            _ac = color.A;
            // Derives _hc, _sc and _vc from the channels just copied, so all three sets of fields
            // agree.
            HSV();
        }
        
        /// <summary>
        /// The three int arguments are stored as hue, saturation and brightness without clamping.
        /// GetColor's return value is discarded; the call only fills the channel fields.
        /// </summary>
        public MBColor(uint a, int h, int s, int v) {
            _hc = h;
            _sc = s;
            _vc = v;
            _ac = a;
            GetColor();
        }
        
        public uint AC {
            get {
                return _ac;
            }
            set {
                // A uint cannot be negative, so only the upper bound needs clamping.
                _ac = Math.Min(value, 255u);
            }
        }
        
        public int RC {
            get {
                return _rc;
            }
            set {
                // Only the upper bound is clamped; a negative value is stored as given.
                _rc = Math.Min(value, 255);
            }
        }
        
        public int GC {
            get {
                return _gc;
            }
            set {
                _gc = Math.Min(value, 255);
            }
        }
        
        public int BC {
            get {
                return _bc;
            }
            set {
                _bc = Math.Min(value, 255);
            }
        }

        /// <summary>
        /// Turns _hc, _sc and _vc back into channels, stores them in the channel fields and returns
        /// the color. For example, with hue 20, saturation 75 and brightness 78: min =
        /// 255·0.25·0.78 ≈ 49.7, which rounds to 50. The sector is 0, so R = 198.9 → 199, G =
        /// (198.9−50)·20/60+50 ≈ 99.6 → 100, and B = 50.
        /// </summary>
        public Color GetColor() {
            int RIn=0;
            double s=0f;
            double v=0f;
            int min=0;
            
            s = this._sc / 100f;
            v = this._vc / 100f;
            // With zero saturation, all three channels equal the brightness scaled to 255, and hue
            // is ignored.
            if (this._sc == 0)
            {
                RIn = System.Convert.ToInt32(255 * v);
                this._bc = this._gc = this._rc = RIn;
                return Color.FromArgb(System.Convert.ToInt32(_ac), _rc, _gc, _bc);
            }
            else
            {
                // This is the value of the weakest channel in a saturated color.
                min = System.Convert.ToInt32(255 * (1 - s) * v);
                // Picks the 60-degree sector, the whole part of hue / 60, so hue 20 and hue 47
                // are both in sector 0. Through the HC setter the hue stays within 0..359, so the
                // sector is 0 to 5. A value with no case leaves the channels as they were.
                switch (this._hc / 60)
                {
                    case 0:
                        RC = System.Convert.ToInt32(255 * v);
                        // HC is a float, so HC / 60 is a fraction rather than an integer quotient.
                        GC = System.Convert.ToInt32((255 * v - min) * (HC / 60) + min);
                        BC = min;
                        break;
                    case 1:
                        RC = System.Convert.ToInt32((255 * v - min) * (1 - this.HC % 60 / 60) + min);
                        GC = System.Convert.ToInt32(255 * v);
                        BC = min;
                        break;
                    case 2:
                        this.RC = min;
                        this.GC = System.Convert.ToInt32(255 * v);
                        this.BC = System.Convert.ToInt32((255 * v - min) * (this.HC % 60 / 60) + min);
                        break;
                    case 3:
                        this.RC = min;
                        this.GC = System.Convert.ToInt32((255 * v - min) * (1 - this.HC % 60 / 60) + min);
                        this.BC = System.Convert.ToInt32(255 * v);
                        break;
                    case 4:
                        this.RC = System.Convert.ToInt32((255 * v - min) * (this.HC % 60 / 60) + min);
                        this.GC = min;
                        this.BC = System.Convert.ToInt32(255 * v);
                        break;
                    case 5:
                        this.RC = System.Convert.ToInt32(255 * v);
                        this.GC = min;
                        this.BC = System.Convert.ToInt32((255 * v - min) * (1 - this.HC % 60 / 60) + min);
                        break;
                }

                // The channels were written through the RC/GC/BC setters, so each is capped at
                // 255.
                return Color.FromArgb(System.Convert.ToInt32(_ac), _rc, _gc, _bc);
            }
        }
        
        public float HC {
            get {
                return _hc;
            }
            set {
                // Convert.ToInt32 rounds the float, and the result is clamped to 359 here and to 0
                // on the next line. The next line reads the already-capped value back through the
                // getter.
                _hc = Math.Min(System.Convert.ToInt32(value), 359);
                _hc = Math.Max(System.Convert.ToInt32(HC), 0);
            }
        }
        
        public float SC {
            get {
                return _sc;
            }
            set {
                // Clamps to 0..100 in two steps, the same way as HC.
                _sc = Math.Min(System.Convert.ToInt32(value), 100);
                _sc = Math.Max(System.Convert.ToInt32(SC), 0);
            }
        }

        public float VC {
            get {
                return _vc;
            }
            set {
                _vc = Math.Min(System.Convert.ToInt32(value), 100);
                _vc = Math.Max(System.Convert.ToInt32(VC), 0);
            }
        }
        
        /// <summary>
        /// Order matters only for reading: each Get method runs ColorMax/ColorMin itself before
        /// using maxval and minval.
        /// </summary>
        private void HSV() {
            _hc = System.Convert.ToInt32(GetHue());
            _sc = System.Convert.ToInt32(GetSaturation());
            _vc = System.Convert.ToInt32(GetBrightness());
        }
        
        /// <summary>
        /// On ties, the comparisons favour red over blue and blue over green; for (100, 50, 100),
        /// red is recorded as the maximum.
        /// </summary>
        public void ColorMax() {
            if ((_rc > _gc)) {
                if ((_rc < _bc)) {
                    maxval = _bc;
                    CompMax = MB_Color.BLUE;
                }
                else {
                    maxval = _rc;
                    CompMax = MB_Color.RED;
                }
            }
            else {
                if ((_gc < _bc)) {
                    maxval = _bc;
                    CompMax = MB_Color.BLUE;
                }
                else {
                    maxval = _gc;
                    CompMax = MB_Color.GREEN;
                }
            }
        }
        
        /// <summary>
        /// Mirrors ColorMax for the smallest channel; for (50, 100, 50), red is recorded as the
        /// minimum.
        /// </summary>
        public void ColorMin() {
            if ((_rc < _gc)) {
                if ((_rc > _bc)) {
                    minval = _bc;
                    CompMin = MB_Color.BLUE;
                }
                else {
                    minval = _rc;
                    CompMin = MB_Color.RED;
                }
            }
            else {
                if ((_gc > _bc)) {
                    minval = _bc;
                    CompMin = MB_Color.BLUE;
                }
                else {
                    minval = _gc;
                    CompMin = MB_Color.GREEN;
                }
            }
        }
        
        /// <summary>
        /// Integer arithmetic truncates the result; a largest channel of 200 gives 20000 / 255 =
        /// 78. The int is returned boxed as object.
        /// </summary>
        public object GetBrightness() {
            ColorMax();
            return (((100 * maxval) 
                        / 255));
        }
        
        /// <summary>
        /// Computes (1 − min/max)·100 and rounds it. For channels (200, 100, 50) that is (1 −
        /// 50/200)·100 = 75.
        /// </summary>
        public object GetSaturation() {
            ColorMax();
            ColorMin();
            if ((CompMax == MB_Color.NONE)) {
                return 0;
            }
            else {
                // When every channel is equal, including black (max 0), this branch is skipped, so
                // min/max never divides by zero.
                if ((maxval != minval)) {
                    double s;
                    s = Convert.ToDouble(decimal.Divide(minval, maxval));
                    s = Convert.ToDouble(decimal.Subtract(decimal.One, Convert.ToDecimal(s)));
                    s = Convert.ToDouble(decimal.Multiply(Convert.ToDecimal(s), 100));
                    return Convert.ToUInt32(s);
                }
                else {
                    return 0;
                }
            }
        }
        
        /// <summary>
        /// Measures the hue in degrees from the largest channel's base angle (red 0, green 120,
        /// blue 240), shifted by 60 times the difference of the other two channels over (max −
        /// min). For (200, 100, 50), red is largest, so the hue is 60·(100−50)/150 = 20.
        /// </summary>
        public uint GetHue() {
            decimal h;
            ColorMax();
            ColorMin();
            // A grey has no defined hue and returns 0; this also keeps (max − min) from being zero
            // in the divisions below.
            if ((maxval == minval)) {
                return 0u;
            }
            else {
                if ((CompMax == MB_Color.RED)) {
                    if ((GC >= BC)) {
                        h = decimal.Divide((GC - BC), (maxval - minval));
                        return Convert.ToUInt32(decimal.Multiply(60, h));
                    }
                    else {
                        h = decimal.Divide((BC - GC), (maxval - minval));
                        h = decimal.Multiply(60, h);
                        // Here blue exceeds green, so the angle is measured back from 360.
                        // Convert.ToUInt32 rounds the decimal result, and a 360 wraps to 0.
                        return Convert.ToUInt32(decimal.Subtract(360, h)) % 360;
                    }
                }
                else {
                    if ((CompMax == MB_Color.GREEN)) {
                        if ((BC >= RC)) {
                            h = decimal.Divide((BC - RC), (maxval - minval));
                            h = decimal.Multiply(60, h);
                            return Convert.ToUInt32(decimal.Add(120, h));
                        }
                        else {
                            h = decimal.Divide((RC - BC), (maxval - minval));
                            h = decimal.Multiply(60, h);
                            return Convert.ToUInt32(decimal.Subtract(120, h));
                        }
                    }
                    else {
                        if ((CompMax == MB_Color.BLUE)) {
                            if ((RC >= GC)) {
                                h = decimal.Divide((RC - GC), (maxval - minval));
                                h = decimal.Multiply(60, h);
                                return Convert.ToUInt32(decimal.Add(240, h));
                            }
                            else {
                                h = decimal.Divide((GC - RC), (maxval - minval));
                                h = decimal.Multiply(60, h);
                                return Convert.ToUInt32(decimal.Subtract(240, h));
                            }
                        }
                        else {
                            return 0u;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Passes through the VC clamp of 0..100; the channels change only after GetColor runs
        /// again.
        /// </summary>
        public void SetBrightness(int val) {
            VC = val;
        }
        
        /// <summary>
        /// Names the channel that ColorMax and ColorMin record as the largest or smallest.
        /// </summary>
        public enum MB_Color {
            
            RED,
            
            GREEN,
            
            BLUE,
            
            NONE,
        }
    }
}
