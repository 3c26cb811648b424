/*
 * Dense matrix routines on sm3cnc _Matrix objects stored row-major in a flat pelems array: setup,
 * multiplication, LU decomposition with column pivoting and solving of linear systems. Each public
 * routine returns 0 on success, 1 for bad dimensions and 2 for a null array; decomposition and
 * solving return 3 for a zero pivot. solveLU decomposes a in place, so a is overwritten, and
 * padiPCol records the column permutation that places x's rows back in order.
 */
using System;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;
using PELTELOR.ElreVia.ConvertedIECCode;
using __Generated = PELTELOR.ElreVia.IECCodeConverter.__Generated;

namespace PELTELOR.ElreVia.CNCFunctionBlocks._Matrix
{
	static public class Matrix
	{
		/// <summary>
		/// The array reference is stored as given; ncolsphys is recorded but not checked.
		/// </summary>
		public static short initMatrix(int nrows, int ncols, int ncolsphys, System.Double[] pelems, __Generated.sm3cnc._Matrix m)
		{
			if (pelems == null)
				return 2;

			if (ncols <= 0 || nrows <= 0)
				return 1;
			
			m.nrows		= nrows;
			m.ncols		= ncols;
			m.ncolsphys	= ncolsphys;
			m.pelems	= pelems;

			return 0;
		}

		//-------------------multMatrixMatrix------------------------------------
		// Funktion: Multipliziert zwei Matrizen C = A * B                         
		// Hinweis : Vorbesetzt mit 0.0 muss bereits gewaehrleistet sein           
		//-------------------------------------------------------------------------
		public static short multM(__Generated.sm3cnc._Matrix c, __Generated.sm3cnc._Matrix a, __Generated.sm3cnc._Matrix b)
		{
			var iRows	= c.nrows;
			var iElems	= c.ncols;
			var iVel	= a.ncols;
			if (a.pelems == null || b.pelems == null || c.pelems == null)
				return 2;

			if (iVel != b.nrows || iRows != a.nrows || iElems != b.ncols || iRows <= 0
				|| iElems <= 0 || iVel <= 0)
				return 1;

			// All three matrices use ncols as row stride. For a 2x3 times 3x2 product, c[1,0] is
			// pelems[2*1+0] = pelems[2].
			for (int i = 0; i < a.nrows; ++i)
				for (int j = 0; j < b.ncols; ++j)
					for (int l = 0; l < a.ncols; ++l)
						c.pelems[c.ncols * i + j] +=
							a.pelems[i * a.ncols + l] * b.pelems[l * b.ncols + j];
			return 0;
		}

		//-------------------decomposeLU-----------------------------------------
		// Funktion:  LU-Zerlegung einer quadratischen Matrix			           
		//-------------------------------------------------------------------------
		public static short decomposeLU(int[] padiPCol, __Generated.sm3cnc._Matrix a, IntWrapper diSign)
		{
			if (padiPCol == null)
				return 2;

			if (a.nrows != a.ncols || a.nrows <= 0)
				return 1;
			
			// Pivoting swaps columns: each step makes the largest-magnitude entry of row row_k,
			// from the diagonal rightward, the diagonal. padiPCol tracks which original column
			// sits at each position, and diSign flips per swap. Afterwards the strict lower part
			// holds the L multipliers with an implied unit diagonal, and the rest holds U.
			int dim	= a.nrows;
			
			diSign.value = 1;
			for (int i = 0; i < dim; ++i)
				padiPCol[i] = i;

			IntWrapper icol = new IntWrapper();
			int col_k;
			double temp1, irow_k_v;
			for (int row_k = 0; row_k < dim-1; ++row_k)
			{
				pivot(a.pelems, dim, a.ncols, row_k, icol);
				if (icol.value != row_k)
				{
					swapColumns(row_k, icol.value, a);
					col_k = padiPCol[row_k];
					padiPCol[row_k] = padiPCol[icol.value];
					padiPCol[icol.value] = col_k;
					diSign.value = - diSign.value;
				}

				temp1 = a.pelems[row_k+dim*row_k];
				if (temp1 == 0)
					return 3;
				irow_k_v = 1 / temp1;
				
				int a_ve, pa_vv;

				// row_v_k walks down column row_k below the diagonal in steps of ncols, and
				// row_k_v points just right of the diagonal in the pivot row; for dim 3 and row_k
				// 0 they start at 3 and 1.
				int row_v_k	= (row_k + 1) * a.ncols + row_k;
				int row_k_v	= row_k * a.ncols + row_k + 1;
				
					for (int row_v = row_k + 1; row_v < dim; ++row_v)
					{
						double row_v_k_v_2 = a.pelems[row_v_k] *= irow_k_v;
			
						a_ve = row_v * a.ncols + row_k + 1;
						pa_vv = row_k_v;
						for (int col_v = row_k + 1; col_v < dim; ++col_v)
						{
							a.pelems[a_ve] -= row_v_k_v_2 * a.pelems[pa_vv];
							pa_vv++;
							a_ve++;
						}
						row_v_k += a.ncols;
					}
			}
			
			// The loop ends before the last row, so the last diagonal entry, the final array
			// element, is tested here; for 3x3 that is pelems[8].
			if(a.pelems[a.ncols * a.nrows - 1] == 0)
				return 3;

			return 0;
		}	

		//-------------------solveLU---------------------------------------------
		// Funktion: Lineares Gleichungssystem loesen                              
		//                                                                         
		// Hinweis : Die Matrix A muss eine komplette quadratische Matrix sein     
		//           Matrix B und X muessen als Vektor gefuehrt werden!            
		//-------------------------------------------------------------------------
		public static short solveLU(int[] padiPCol, double[] padZ, __Generated.sm3cnc._Matrix x, __Generated.sm3cnc._Matrix a, __Generated.sm3cnc._Matrix b)
		{
			if (a.pelems == null || b.pelems == null || x.pelems == null || padZ == null || padiPCol == null)
				return 2;

			if (a.ncols != a.nrows || a.ncols <= 0 || x.ncols != b.ncols || b.ncols <= 0
				|| x.nrows != b.nrows || x.nrows != a.ncols)
				return 1;

			short wError;
			int dim	= a.ncols;
			int ncols	= b.ncols;
			
			IntWrapper diSign = new IntWrapper();
			wError = decomposeLU(padiPCol, a, diSign); 
			if (wError != 0)
				return wError;

			int a_diPivRow;
			int a_ve; 
			int b_ie;
			int x_ie;
			
				// For each column of b, forward substitution with the unit lower triangle fills
				// padZ, which needs dim entries, and back substitution with U then solves for x.
				// Each solved value goes to row padiPCol[row] of x, undoing the decomposition's
				// column swaps.
				for (int col_b = 0; col_b < ncols; ++col_b)
				{
					a_diPivRow = 0; // Startindex von a
					b_ie = 0;		// Startindex von b
					for (int row = 0; row < dim; ++row)
					{
						double col_b_values = b.pelems[b_ie + col_b];
						a_ve = a_diPivRow;
						for (int col = 0; col < row; ++col)
						{
							col_b_values -= a.pelems[a_ve + col] * padZ[col];
						}
						padZ[row] = col_b_values;
						a_diPivRow += a.ncols;
						b_ie += b.ncols;
					}
					x.pelems[col_b + padiPCol[dim-1] * x.ncols]
						= padZ[dim-1] / a.pelems[(dim-1) * a.ncols + (dim-1)];
					
					a_diPivRow		= (dim - 2) * a.ncols;
					x_ie			= col_b;
					for ( int row = dim - 2; row >= 0; --row )
					{
						double col_b_values = padZ[row];
						double a_i_dim = a.pelems[a_diPivRow + row];
						for ( int col = row + 1; col < dim; ++col )
						{
							col_b_values -= a.pelems[col + a_diPivRow]
											* x.pelems[x_ie+padiPCol[col] * x.ncols];
						}
						x.pelems[x_ie + padiPCol[row] * x.ncols] = col_b_values / a_i_dim;
						a_diPivRow -= a.ncols;
					}
				}

			return 0;
		}

		//-------------------pivot-----------------------------------------------
		// Funktion:  Suche des Pivotelements in Zeile i                           
		//-------------------------------------------------------------------------
		static int pivot(double[] pelems, int n, int iNColsPhys, int i, IntWrapper icol)
		{
			// Scans row i from the diagonal rightward. Only a strictly larger magnitude replaces
			// the maximum, so ties keep the earlier column; values 2, -5, 5 give column i+1.
			double max, p;
			int pnn = i*iNColsPhys + i;    // Pos in Matrix A --> Element a[icol][icol]
			icol.value = i;
			max = Math.Abs(pelems[pnn++]);
			for (int j = i + 1; j < n;j++) 
			{
				p = Math.Abs(pelems[pnn]);

				if (p > max)
				{
					icol.value = j;
					max = p;
				}
				++pnn;
			}
			return icol.value;
		}


		public static short swapColumns(int i1, int i2, __Generated.sm3cnc._Matrix a)
		{
			if (a.pelems == null)
				return 2;

			if (a.nrows <= 0 || a.ncols <= 0 || i1 < 0 || i2 < 0 || i1 >= a.ncols || i2 >= a.ncols)
				return 1;
			
			// i1 and i2 start as column indices in row 0 and advance by ncols per row, so the same
			// two columns are exchanged in every row.
			int ncols	= a.ncols;
			for ( int row = 0; row < a.nrows; ++row )
			{
				double dummy = a.pelems[i1];
				a.pelems[i1] = a.pelems[i2];
				a.pelems[i2] = dummy;

				i1 += ncols;
				i2 += ncols;
			}
			return 0;
		}


	}
}
