/*
 * Builds in a the polynomial form of a degree-5 span from the six control vectors ads[0..5] and
 * knots ats, running de Boor's recursion on polynomials instead of points. Each pass j blends
 * neighbouring entries p[i-1] and p[i] with knot-based linear weights, leaving one fewer live
 * entry each time, until p[0] holds the result. The result is moved into a, and the method returns
 * true.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3cnc 
        {

public bool Smc_deboor_convert_5 (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly a, double [/* 10 */] ats, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec [/* 10 */] ads, IGlobalContext globalContext)
{
	__GlobalContext __globalContext = (__GlobalContext)globalContext;
	PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly[] p = __Predefined.__ArrayCopy.__CREATE_13(new int[] {10}, globalContext);
	
	for(int __i0 = 0; __i0 < 10; __i0++)
	{
		p[__i0] = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly(globalContext);
	}
	PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly pi;
	PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly pj;
	long i;
	long j;
	double dalpha;
	
	pi = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly(globalContext);
	pj = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly(globalContext);
	i = 0;
	j = 0;
	dalpha = 0;
	PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec[] ppolind = __Predefined.__ArrayCopy.__CREATE_11(new int[] {2}, globalContext);
	
	ppolind[0] = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec(globalContext);
	ppolind[1] = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec(globalContext);
	PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly pres;
	
	pres = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly(globalContext);
	// Level 0: p[i] is built from control vector ads[i] alone.
	for(i = 0; i <= 5; i = (i + 1) & 4294967295L) {
		PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly P0 = p[i];
		PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec P1 = ads[i];
		__globalContext.Sm3rbase.Vpoly_create_0(P0, P1, globalContext);
	}
	// Pass j combines entries 1 to 6 - j; ascending i matters because step i overwrites p[i-1]
	// while p[i] still holds the previous level.
	for(j = 1; j <= 5; j = (j + 1) & 4294967295L) {
		for(i = 1; i <= 5 - j + 1; i = (i + 1) & 4294967295L) {
			// The knot pair must be strictly increasing, otherwise dalpha would divide by zero.
			__globalContext.Sm3rbase.Assert((ats[i + 5] > ats[i + j - 1]), globalContext);
			dalpha = 1.0 / (ats[i + 5] - ats[i + j - 1]);
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec P2 = ppolind[0];
			// pi gets coefficients ats[i+5]·dalpha and -dalpha, i.e. (ats[i+5] - t)·dalpha, each
			// filled to the dimension ads[0].n of the control vectors.
			__globalContext.Sm3rbase.Vec_setn((ats[i + 5] * dalpha), ads[0].n, P2, globalContext);
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec P3 = ppolind[1];
			__globalContext.Sm3rbase.Vec_setn(((0.0 - 1) * dalpha), ads[0].n, P3, globalContext);
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly P4 = pi;
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec[] P5 = ppolind;
			__globalContext.Sm3rbase.Vpoly_create_1(P4, P5, globalContext);
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec P6 = ppolind[0];
			// pj gets (t - ats[i+j-1])·dalpha, so pi + pj = 1 for every t. For example, knots 0
			// and 2 give weights 1 - t/2 and t/2.
			__globalContext.Sm3rbase.Vec_setn(((0.0 - ats[i + j - 1]) * dalpha), ads[0].n, P6, globalContext);
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec P7 = ppolind[1];
			__globalContext.Sm3rbase.Vec_setn(dalpha, ads[0].n, P7, globalContext);
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly P8 = pj;
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec[] P9 = ppolind;
			__globalContext.Sm3rbase.Vpoly_create_1(P8, P9, globalContext);
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly P10 = pres;
			// pres is reused on every step, so it is cleared before accumulating pi·p[i-1] +
			// pj·p[i].
			__globalContext.Sm3rbase.Vpoly_zero(ads[0].n, P10, globalContext);
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly P12 = pres;
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly P13 = pi;
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly P14 = p[i - 1];
			__globalContext.Sm3rbase.Vpoly_madd(P12, P13, P14, globalContext);
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly P15 = pres;
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly P16 = pj;
			PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly P17 = p[i];
			__globalContext.Sm3rbase.Vpoly_madd(P15, P16, P17, globalContext);
			// A deep copy is stored so the next step's clearing of pres cannot change p[i-1].
			p[i - 1] = (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly)pres.__getDeepCopy(globalContext);
		}
	}
	// After five passes only p[0] remains and holds the span's polynomial.
	a.__MOVE(p[0], globalContext);
	return true;
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
