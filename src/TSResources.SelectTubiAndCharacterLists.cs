using System.Collections.Generic;
using TypeSafe;

// Parts that the other TSResources files use and no file holds: SelectTubi's initializer, and the
// recursive lists that TSResources.Characters.PaulaGonuAndRato.cs asks of character parts. Each
// list gathers what its parts hold; Rato's Baby, Kid, Adult and Young art is not in this repository.
public sealed partial class TSResources
{
  public sealed partial class GUI
  {
    public sealed partial class SelectTubi
    {
      static SelectTubi()
      {
        __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
          new PrefabResource("GUI_SelectTubi_Box", "GUI/SelectTubi/GUI_SelectTubi_Box"),
          new PrefabResource("GUI_SelectTubi", "GUI/SelectTubi/GUI_SelectTubi")});
      }
    }
  }

  public sealed partial class Characters
  {
    public sealed partial class Character_Rubius
    {
      public static IList<IResource> GetContentsRecursive() { return Kid.GetContentsRecursive(); }
    }
    public sealed partial class Character_Gatete
    {
      public static IList<IResource> GetContentsRecursive() { return GetContents(); }
    }
    public sealed partial class Character_Fernanfloo
    {
      public static IList<IResource> GetContentsRecursive()
      {
        List<IResource> resource_list = new List<IResource>(Young.GetContentsRecursive());
        resource_list.AddRange(Portraits.GetContentsRecursive());
        return resource_list;
      }
    }
    public sealed partial class Character_Rato
    {
      public sealed partial class Portraits
      {
        public static IList<IResource> GetContentsRecursive() { return GetContents(); }
      }
      public sealed class Baby { public static IList<IResource> GetContentsRecursive() { return new List<IResource>(); } }
      public sealed class Kid { public static IList<IResource> GetContentsRecursive() { return new List<IResource>(); } }
      public sealed class Adult { public static IList<IResource> GetContentsRecursive() { return new List<IResource>(); } }
      public sealed class Young { public static IList<IResource> GetContentsRecursive() { return new List<IResource>(); } }
    }
  }
}
