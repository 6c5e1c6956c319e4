/*
 * Maps a licence kind to a fixed licence target id. Only the two listed kinds have an id.
 */
namespace PrilaDex.Forte.HM.Module;

using System;
using OnlineLicencing.Interfaces;

public class Sage50cPredefinedLicenceSelector : IPredefinedLicenceSelector
{
  public string GetLicenceTargetId(string licenceKind)
  {
    // Matching is exact and case-sensitive, so "demo" or a null kind goes to default and throws.
    switch (licenceKind)
    {
      case "Pr\u00f3bna":
        return "00000000-0000-0000-0000-000000000005";
      case "Demo":
        return "00000000-0000-0000-0000-000000000007";
      default:
        throw new NotImplementedException();
    }
  }
}
