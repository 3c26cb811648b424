/*
 * Holds an online application guid with an instance path and compares states by this pair of
 * values.
 */
using System;

namespace PELTELOR.ElreVia.OnlineUI
{
	public struct OnlineState 
	{
		public Guid OnlineApplication;
		public string InstancePath;
		
		public override bool Equals(object obj)
		{
			OnlineState obj2 = (OnlineState)obj;
			return (OnlineApplication == obj2.OnlineApplication) &&
				   (InstancePath == obj2.InstancePath);
		}
		
		public override int GetHashCode()
		{
			// A null InstancePath hashes by the guid alone, so no method is called on a null
			// string.
			if (InstancePath == null)
				return OnlineApplication.GetHashCode();
			return OnlineApplication.GetHashCode() ^ InstancePath.GetHashCode();
		}
		
		public override string ToString()
		{
			return base.ToString();
		}
	}
}
