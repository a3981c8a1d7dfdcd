using System.Collections.Generic;
using TypeSafe;

// The recursive lists that TSResources.14.cs asks of character parts that no other part completes.
// Each gathers what its parts hold; Rato's Baby, Kid, Adult and Young art is not in this repository.
public sealed partial class TSResources
{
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
