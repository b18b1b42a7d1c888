/*
 * Groups values as public mutable fields with no methods, constructor or checks, so any holder of
 * an instance can read or overwrite them. Scalars start at zero and arrays stay null until
 * assigned; nothing here sizes the arrays or ties their lengths to N.
 */
using System;

namespace RayleighDistributionCalculator
{
    public class RayleighData
    {
        public Int32 N;
        public double[] r;
        public double rmin;
        public double rmax;
        public double rbmin;
        public double rbmax;
        public double R;
        public double Rb;
        public double k;
        public Int32 kb;
        public double h;
        public double hb;
        public double[] rumin;
        public double[] rumax;
        public double[] ru;
        public double[] mu;
        public double[] Pu;
        public double[] rumu;
        public double rs;
        public double[] rurs2mu;
        public double Sr;
        public double S0;
        public double S2r;
        public double S20;
        public double wr;
        public double[] zu;
        public double[] Fzu;
        public double[] Pbu;
        public double[] mbu;
        public double sigma;
        public double M;
        public double D;
        public double W;

        /// <summary>
        /// These three are kept apart from r, rmin and rmax, so setting them leaves those earlier
        /// values unchanged.
        /// </summary>
        public double[] rAdjusted;
        public double rminAdjusted;
        public double rmaxAdjusted;
    }
}
