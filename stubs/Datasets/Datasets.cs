// Stand-in for the outside GIS object library (namespace SuperMapLib) whose datasets the topology
// control works on. That library can't be had here; src/ calls no member of these types, so they are
// interfaces with no members, and one plain named object implements them all for callers to pass.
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

  public class NamedObject : soDatasetVector, soDataSource, soDatasetArray, soRecordset, soQueryDef, soStrings, soLongArray, soGeoLine, soGeoPoint
  {
    public NamedObject(string name) { Name = name; }

    public string Name { get; }
  }
}
