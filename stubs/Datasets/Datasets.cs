// Stand-in for the outside GIS object library (namespace SuperMapLib) whose datasets the topology
// control works on. That library can't be had here; src/ calls no member of these types, so they are
// interfaces with no members.
namespace SuperMapLib
{
  public interface soDatasetVector { }
  public interface soDataSource { }
  public interface soDatasetArray { }
  public interface soRecordset { }
  public interface soQueryDef { }
  public interface soStrings { }
  public interface soLongArray { }
  public interface soGeoLine { }
  public interface soGeoPoint { }
}
