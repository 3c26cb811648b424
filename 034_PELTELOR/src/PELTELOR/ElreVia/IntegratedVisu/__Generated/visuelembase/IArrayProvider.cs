namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using PELTELOR.ElreVia.ConvertedIECCode;

  /// <summary>
  /// An element that hands out its child offsets (GroupElement: the offsets array, with the count in
  /// the wrapper); the frame and the group element read a child's through it.
  /// </summary>
  public interface IArrayProvider
  {
    short[] GetArray(ShortWrapper count, IGlobalContext GlobalContext);
  }
}
