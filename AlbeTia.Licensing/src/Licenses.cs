/*
 * Gates features of the program behind license checks, and wraps tool launches so that a failed
 * check becomes a message to the user instead of an error. Each public CheckFor...License method
 * forwards to a NoInlining WithoutProxy worker. The worker asks ExecutionServices.ExecuteMethod to
 * run a target picked by two identifier strings, with no instance and no arguments. The checks
 * return nothing and report failure only by letting exceptions escape. LaunchProtectedTool,
 * LaunchProtectedToolFunction and IsSpLicenceValid each call VerifyStores first, then run a
 * caller-supplied delegate, and turn NotLicensedException or LicenseProxyException into one fixed
 * warning. The class keeps no fields, so its methods can be called in any order and share no state
 * of their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using AlbeTia.Revit.Extentions.Utilities;
using Sp.Agent;
using Sp.Agent.Distributed;
using Sp.Agent.Execution;
using Slps.Engine.Execution.Internal;
using System.Windows.Forms;
using Ac.Gui.Forms;

namespace AlbeTia.Licensing;

/// <summary>
/// Static holder with no fields: every check and helper works only through its arguments and the
/// agent calls it makes. A new product check therefore means adding one public forwarder and one
/// NoInlining worker in the same shape as the pairs below.
/// </summary>
public static class Licenses
{
  /// <summary>
  /// Public entry point for one product check. It only calls its WithoutProxy partner, so it
  /// returns normally exactly when that call does. Any exception from the execution call reaches
  /// the caller unchanged, because neither method catches.
  /// </summary>
  public static void CheckForCncExporterLicense()
  {
    Licenses.CheckForCncExporterLicenseWithoutProxy();
  }

  /// <summary>
  /// NoInlining stops the JIT from folding this method into the public wrapper or into any other
  /// caller. The execution call below therefore always runs from this method's own stack frame.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForCncExporterLicenseWithoutProxy()
  {
    // A fresh zero-length argument array is built on each call. The executed target gets no
    // inputs, so nothing about the calling tool, document or user choice is passed along.
    object[] parameterList = new object[0];
    // The null instance means the target runs with no object. The first string selects which check
    // runs and differs in each check of this class, while the second string is identical in every
    // check here. The two Type arrays are passed as null. When adding or editing a check, copy
    // both strings exactly, since any change alters which target is executed.
    ExecutionServices.ExecuteMethod((object) null, "3DC857AFB56B4186AE6A00A34016AF14", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// Same forwarding shape as the other checks. This wrapper is the only way to reach this check
  /// from outside the class, because its worker below is private.
  /// </summary>
  public static void CheckForCncMetalExporterLicense()
  {
    Licenses.CheckForCncMetalExporterLicenseWithoutProxy();
  }

  /// <summary>
  /// This worker is private, unlike every other WithoutProxy method here, which is public. Outside
  /// code can call those workers directly; since the wrappers add no logic, that skips nothing.
  /// This one must be reached through CheckForCncMetalExporterLicense.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  private static void CheckForCncMetalExporterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "9ABDA72C24CA41C289A83FEEF2C8474C", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// The exporter checks, here and in the exporter run starting at
  /// CheckForHundeggerBvx2PanelingExporterLicense, each have their own identifier. No check calls
  /// another, so a tool writing several formats must call every check it relies on.
  /// </summary>
  public static void CheckForHundeggerBvxExporterLicense()
  {
    Licenses.CheckForHundeggerBvxExporterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForHundeggerBvxExporterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "53EC823869A14230A5E42A4DD5283DDD", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// The paid and free variants of the opening tool are separate checks (see
  /// CheckForCutOpeningFreeLicense further down). Neither one calls the other, so a failure here
  /// never falls back to the free check.
  /// </summary>
  public static void CheckForCutOpeningProLicense()
  {
    Licenses.CheckForCutOpeningProLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForCutOpeningProLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "F2AE67E6786C4781ABF72F0362831739", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// Like every wrapper in this class, it takes no parameters and returns nothing. The only way to
  /// tell success from failure is whether it throws.
  /// </summary>
  public static void CheckForExcel2RLicense()
  {
    Licenses.CheckForExcel2RLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForExcel2RLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "498ED7A5C59947BCB4B3AA0681890CE4", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForFabWindowLicense()
  {
    Licenses.CheckForFabWindowLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForFabWindowLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "04BFE11BDDBF4977A262E7A73127BE8F", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartWindowLicense()
  {
    Licenses.CheckForSmartWindowLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartWindowLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "142755AA2D0C46358BD699B4E13C3DA4", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartAssembliesLicense()
  {
    Licenses.CheckForSmartAssembliesLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartAssembliesLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "BABAA86FFC724146B09DE2B557D7786B", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartHelpLicense()
  {
    Licenses.CheckForSmartHelpLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartHelpLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "532EE9C37AD2424E80F152A851C85C43", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// Base check for the browser family. The tier checks CheckForSmartBrowserFreeLicense,
  /// ...PowerLicense, ...ProLicense and ...SimpleLicense use different identifiers, and this method
  /// does not consult them.
  /// </summary>
  public static void CheckForSmartBrowserLicense()
  {
    Licenses.CheckForSmartBrowserLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartBrowserLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "D08B26C7CF1A42E789A46BB103BE6FD7", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForBimTreeLicense()
  {
    Licenses.CheckForBimTreeLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForBimTreeLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "B0931AFA82DE474E8346566BDFA1CE0B", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// The floor panel layout check is independent of the general floor checks below; each uses its
  /// own identifier.
  /// </summary>
  public static void CheckForFloorPanelLayoutLicense()
  {
    Licenses.CheckForFloorPanelLayoutLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForFloorPanelLayoutLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "64D85273031B4AEC9ABA1C97D4F4D822", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForPanelPackerLicense()
  {
    Licenses.CheckForPanelPackerLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForPanelPackerLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "1E60CE9D7A1541FA9DECDE816FAE41AE", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForBeamReinforcementLicense()
  {
    Licenses.CheckForBeamReinforcementLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForBeamReinforcementLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "2614F92CC0CE43D3924666123B22214D", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForBuildingEnergyLicense()
  {
    Licenses.CheckForBuildingEnergyLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForBuildingEnergyLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "DD826C8AD12640E09BDA7FF76E167950", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForWoodFramingCltLicense()
  {
    Licenses.CheckForWoodFramingCltLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWoodFramingCltLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "C9FA6748E91E41A9BB688E91F9374BF5", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForColumnReinforcementLicense()
  {
    Licenses.CheckForColumnReinforcementLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForColumnReinforcementLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "C0D818F9EFD94AD59DC29B16312FC6DF", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartDocumentationLicense()
  {
    Licenses.CheckForSmartDocumentationLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartDocumentationLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "46540957268241A4BA59759B0E92BE87", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForDynamicLegendLicense()
  {
    Licenses.CheckForDynamicLegendLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForDynamicLegendLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "9D73436E2D194572A88790C7814FE7F9", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// General floor check. The variant checks CheckForFloorMLicense, CheckForFloorCLicense,
  /// CheckForFloorLtLicense and CheckForFloorSipLicense are separate calls with separate
  /// identifiers, and passing this one does not run them.
  /// </summary>
  public static void CheckForFloorLicense()
  {
    Licenses.CheckForFloorLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForFloorLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "A4997EFF47A747BD8A265316C08A5627", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForInsertElementsLicense()
  {
    Licenses.CheckForInsertElementsLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForInsertElementsLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "FE7FD1152A3E49A89C5C95DEB6083DD4", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForRasManagerLicense()
  {
    Licenses.CheckForRasManagerLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForRasManagerLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "05DEE4B95D24433594E5869942D89A9C", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// General roof check. The roof variants (M, M sandwich panels, SIP) and
  /// CheckForRoofPanelLayoutLicense are each checked on their own; none is implied by this call.
  /// </summary>
  public static void CheckForRoofLicense()
  {
    Licenses.CheckForRoofLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForRoofLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "B09B45E9EF9D430AB4D615433A172F38", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartConnectionsLicense()
  {
    Licenses.CheckForSmartConnectionsLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartConnectionsLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "AA701788212D4CA380E47BFF488F054F", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartDiffusersLicense()
  {
    Licenses.CheckForSmartDiffusersLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartDiffusersLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "79D7FE1B415D4D6A9448160C238AF76A", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartDimensionsLicense()
  {
    Licenses.CheckForSmartDimensionsLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartDimensionsLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "449CFBCB599048B0893428F0DE980E32", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartFloorsLicense()
  {
    Licenses.CheckForSmartFloorsLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartFloorsLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "6303F132DDE640A9B7CF43989E9FA561", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartHangersLicense()
  {
    Licenses.CheckForSmartHangersLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartHangersLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "00ACD79E0E4D4EDB80B14D7EA373DAC8", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartSelectLicense()
  {
    Licenses.CheckForSmartSelectLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartSelectLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "44487F40D78E43EC8919C817B1601C4A", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartSheetsLicense()
  {
    Licenses.CheckForSmartSheetsLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartSheetsLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "6141223D7492437F93E8B0F043BFB8C3", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartSprinklersLicense()
  {
    Licenses.CheckForSmartSprinklersLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartSprinklersLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "E1331510F90848FC8EDE4A91B7EB111C", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartViewsLicense()
  {
    Licenses.CheckForSmartViewsLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartViewsLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "99A5B28959864752A9E276DE9E626172", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartWallsLicense()
  {
    Licenses.CheckForSmartWallsLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartWallsLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "ED948772193E438ABAB92597A90FB8B3", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSortCopeLicense()
  {
    Licenses.CheckForSortCopeLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSortCopeLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "0D389FDC7E4B44BA8F8A8870FE5B9834", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSortMarkLicense()
  {
    Licenses.CheckForSortMarkLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSortMarkLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "692488A33F9F4F2FA79340C6CC9F918B", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForUValueLicense()
  {
    Licenses.CheckForUValueLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForUValueLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "B8997039B7854429BD2E7A70FABBE6BF", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// General wall check. The wall variants further down (M, Lt, M Rockzero, M sandwich panels, SIP,
  /// Oak, M curtain walls, M ventilated) and CheckForWallReinforcementLicense each need their own
  /// call.
  /// </summary>
  public static void CheckForWallLicense()
  {
    Licenses.CheckForWallLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWallLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "72AD405BB6A8494A9565F571EB17FC31", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForWallReinforcementLicense()
  {
    Licenses.CheckForWallReinforcementLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWallReinforcementLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "805B3ABDA4E846009431B007D2002CC4", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForRoofPanelLayoutLicense()
  {
    Licenses.CheckForRoofPanelLayoutLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForRoofPanelLayoutLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "40BB54AE5FAA46C68193ED9406C54B8D", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForRHeatingLicense()
  {
    Licenses.CheckForRHeatingLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForRHeatingLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "49A520BF0B5E494680DB08B6E1BA1DFC", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// Start of a second run of exporter checks. Like the earlier exporter checks, each pair here
  /// differs from the others only in its first identifier string.
  /// </summary>
  public static void CheckForHundeggerBvx2PanelingExporterLicense()
  {
    Licenses.CheckForHundeggerBvx2PanelingExporterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForHundeggerBvx2PanelingExporterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "02900504788F455F9C61379514AA74BB", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForRandekExporterLicense()
  {
    Licenses.CheckForRandekExporterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForRandekExporterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "C09A5ADE44064D08BF8893C4D989AF81", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// The three BTL-style exporter checks here and below (Btlx, Btl, BtlClt) are distinct checks;
  /// code that accepts any of them must call each one and handle a failure from each separately.
  /// </summary>
  public static void CheckForWeinmannBtlxExporterLicense()
  {
    Licenses.CheckForWeinmannBtlxExporterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWeinmannBtlxExporterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "35733E6A018348478134F75CD4A7BACF", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForWeinmannBtlExporterLicense()
  {
    Licenses.CheckForWeinmannBtlExporterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWeinmannBtlExporterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "E2B0E1FDBE4640BAB920C4AEF7195216", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForWeinmannBtlCltExporterLicense()
  {
    Licenses.CheckForWeinmannBtlCltExporterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWeinmannBtlCltExporterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "842511164D51464285EA2FFDBA492B23", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// The two Wup exporter checks (this one and the metal variant) are separate, so a metal export
  /// is not covered by this call.
  /// </summary>
  public static void CheckForWeinmannWupExporterLicense()
  {
    Licenses.CheckForWeinmannWupExporterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWeinmannWupExporterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "18F698435AD842729A97F7EE509F37C4", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForWeinmannWupMetalExporterLicense()
  {
    Licenses.CheckForWeinmannWupMetalExporterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWeinmannWupMetalExporterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "1F2730222C8C464E93CC754DD3B37535", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForRandekCdt4ExporterLicense()
  {
    Licenses.CheckForRandekCdt4ExporterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForRandekCdt4ExporterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "0A645DE562CC4FB7A0D6F84FBEF1B034", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForEasyframeExporterLicense()
  {
    Licenses.CheckForEasyframeExporterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForEasyframeExporterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "1DD481B60D604989984AAF1740BF8F13", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForEasyframeEzxExporterLicense()
  {
    Licenses.CheckForEasyframeEzxExporterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForEasyframeEzxExporterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "BDC65C360F5D43009600A526988E8329", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSpidaSsfExporterLicense()
  {
    Licenses.CheckForSpidaSsfExporterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSpidaSsfExporterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "BE31F14CFDAB49E28065AAB264CCA3F0", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForIn4HornetSawLicense()
  {
    Licenses.CheckForIn4HornetSawLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForIn4HornetSawLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "7CE45424405E4385AC52A178056DB99E", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForMitekEhxExporterLicense()
  {
    Licenses.CheckForMitekEhxExporterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForMitekEhxExporterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "12E28E42001C4EB2A922D115DA20B54A", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForPostBeamFramingLicense()
  {
    Licenses.CheckForPostBeamFramingLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForPostBeamFramingLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "9F1A6CC78DE14DDBA31AEE2ECB628156", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// Free variant of the opening tool. It is a separate check from CheckForCutOpeningProLicense,
  /// with its own identifier, and is not called by it.
  /// </summary>
  public static void CheckForCutOpeningFreeLicense()
  {
    Licenses.CheckForCutOpeningFreeLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForCutOpeningFreeLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "3BA92209B4144EE49B6B046E6A3D23C5", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// First of the floor variant checks; each variant below follows the same two-method pattern with
  /// its own identifier.
  /// </summary>
  public static void CheckForFloorMLicense()
  {
    Licenses.CheckForFloorMLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForFloorMLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "41764250948F4420AF8C623AEDCAED43", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForFloorCLicense()
  {
    Licenses.CheckForFloorCLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForFloorCLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "511A9C95799C4F0C8F5D19223D200D87", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForFloorLtLicense()
  {
    Licenses.CheckForFloorLtLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForFloorLtLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "08E0753106A84301A5ECA27A13933004", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForFloorSipLicense()
  {
    Licenses.CheckForFloorSipLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForFloorSipLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "8AA4D0C8BDD84D47A762849E1B68BEA9", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// First of the roof variant checks; each is independent of CheckForRoofLicense above.
  /// </summary>
  public static void CheckForRoofMLicense()
  {
    Licenses.CheckForRoofMLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForRoofMLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "F91D197F32F942289A0DB32BD99D134F", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForRoofMSandwichPanelsLicense()
  {
    Licenses.CheckForRoofMSandwichPanelsLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForRoofMSandwichPanelsLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "309A0E703BA0446E99CEAF6A120C3B31", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForRoofSipLicense()
  {
    Licenses.CheckForRoofSipLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForRoofSipLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "F0B5FEC3BF424BBCB33153D21C9D3D96", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// First of four browser tier checks; none implies another or the base check. Suppose code tries
  /// the tiers in turn through IsSpLicenceValid, and the user holds only the Pro tier. If the Free
  /// and Power checks each throw NotLicensedException, the warning shows twice before the Pro call
  /// returns true.
  /// </summary>
  public static void CheckForSmartBrowserFreeLicense()
  {
    Licenses.CheckForSmartBrowserFreeLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartBrowserFreeLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "4188F417F65A4367B4FC546EA5C97806", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartBrowserPowerLicense()
  {
    Licenses.CheckForSmartBrowserPowerLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartBrowserPowerLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "E0C4ACDD066146D3B5086261B9439D05", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartBrowserProLicense()
  {
    Licenses.CheckForSmartBrowserProLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartBrowserProLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "76D82C4CEB0B44B3A960DA5532CC5151", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartBrowserSimpleLicense()
  {
    Licenses.CheckForSmartBrowserSimpleLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartBrowserSimpleLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "A18B2976F3C4476E9B9693ABCB2A8347", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForLibraryManagerLicense()
  {
    Licenses.CheckForLibraryManagerLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForLibraryManagerLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "B26788CE5458447BB53B928DFDCD7DBE", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// This hanger check uses a different identifier from CheckForSmartHangersLicense earlier, and
  /// neither calls the other.
  /// </summary>
  public static void CheckForMepHangersNewLicense()
  {
    Licenses.CheckForMepHangersNewLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForMepHangersNewLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "6969DCB93E21436EBE676AD682CBFC04", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// This SIP views check is separate from CheckForSmartViewsLicense; passing one says nothing
  /// about the other.
  /// </summary>
  public static void CheckForSmartviewsSipLicense()
  {
    Licenses.CheckForSmartviewsSipLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartviewsSipLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "7A4FD4EAC60149A5B3313D81B24C1BA3", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// First of the wall variant checks; each one below is independent of CheckForWallLicense and of
  /// the others.
  /// </summary>
  public static void CheckForWallMLicense()
  {
    Licenses.CheckForWallMLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWallMLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "43022EA068604964A4204D31C4CBF637", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForWallLtLicense()
  {
    Licenses.CheckForWallLtLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWallLtLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "FC47FF136C454801B796FBEC53EDA53A", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForWallMRockzeroLicense()
  {
    Licenses.CheckForWallMRockzeroLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWallMRockzeroLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "3C1CA39FA8B24024BB944322010D5AB5", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForWallMSandwichPanelsLicense()
  {
    Licenses.CheckForWallMSandwichPanelsLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWallMSandwichPanelsLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "8820B2817206458588D4ED9634279C57", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForWallSipLicense()
  {
    Licenses.CheckForWallSipLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWallSipLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "ACB2CA593BAA46CE8B0692ED10386173", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForWallOakLicense()
  {
    Licenses.CheckForWallOakLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWallOakLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "3AE451872EB74480BAE3DEAE3978EA60", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForWallMCurtainWallsLicense()
  {
    Licenses.CheckForWallMCurtainWallsLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWallMCurtainWallsLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "0BAABBBF356F41F0B5226682561BA4AC", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForWallMVentilatedLicense()
  {
    Licenses.CheckForWallMVentilatedLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForWallMVentilatedLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "0AB2B1E5380349F7A0E24B25C60C060E", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// First of three truss checks (Rt, M, Lt), each with its own identifier and no link to the
  /// others.
  /// </summary>
  public static void CheckForTrussRtLicense()
  {
    Licenses.CheckForTrussRtLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForTrussRtLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "3D84023F52D5462CA27314F2EAE54941", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForTrussMLicense()
  {
    Licenses.CheckForTrussMLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForTrussMLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "7C98286C72D34CE2A759B684DF5E0768", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForTrussLtLicense()
  {
    Licenses.CheckForTrussLtLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForTrussLtLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "5EC9CC57EFE74BC9B85317D5F1E0DACE", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// Base rafter check; CheckForRafterMLicense below is a separate check and is not run by this
  /// one.
  /// </summary>
  public static void CheckForRafterLicense()
  {
    Licenses.CheckForRafterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForRafterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "748B0C40B6F14065BAEEC570C7300699", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForRafterMLicense()
  {
    Licenses.CheckForRafterMLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForRafterMLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "3F9B626250FE4E73AD4B258C26B0CD7E", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// From here to the end of the check list, the methods follow the same shape; the last pair is
  /// CheckForSmartReviewLicense.
  /// </summary>
  public static void CheckForSmartCodeLicense()
  {
    Licenses.CheckForSmartCodeLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartCodeLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "6EB4C385D547437FB3CBCEBA15CBAF79", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartCoordinatesLicense()
  {
    Licenses.CheckForSmartCoordinatesLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartCoordinatesLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "6655D09D39BF4E4C92599CA1FAA6716A", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  public static void CheckForSmartFilterLicense()
  {
    Licenses.CheckForSmartFilterLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartFilterLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "F9A780547AA0429B8DE607D75F1D1A9A", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// Last product check in the class; any new check pair would follow the same
  /// forwarder-plus-NoInlining-worker shape.
  /// </summary>
  public static void CheckForSmartReviewLicense()
  {
    Licenses.CheckForSmartReviewLicenseWithoutProxy();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public static void CheckForSmartReviewLicenseWithoutProxy()
  {
    object[] parameterList = new object[0];
    ExecutionServices.ExecuteMethod((object) null, "AD2C273BF5EA4190A24234A539CB349E", "A0490EFA50F54D2A8FB85F5E455AEDB1", parameterList, (System.Type[]) null, (System.Type[]) null);
  }

  /// <summary>
  /// Runs a tool body under license handling and never lets an exception escape. A null delegate
  /// does nothing, a licensing failure shows the standard warning, and any other exception goes to
  /// ExceptionHandler.Show. Callers cannot tell which outcome happened; LaunchProtectedToolFunction
  /// returns that signal.
  /// </summary>
  public static void LaunchProtectedTool(Action startMethod)
  {
    // The try covers both VerifyStores and the body, but VerifyStores already swallows its own
    // exceptions, so in practice only the body's exceptions reach these catch clauses.
    try
    {
      // A null delegate returns before VerifyStores runs, so no agent work happens and no message
      // is shown.
      if (startMethod == null)
        return;
      // VerifyStores runs on every launch, before any check the body makes. It swallows its own
      // failures, so a problem there never stops the launch here; it can only surface through what
      // the body does next.
      Licenses.VerifyStores();
      // Any exception from the body, including one thrown by a CheckFor method it calls, lands in
      // the catch clauses below.
      startMethod();
    }
    catch (System.Exception ex) when (ex is NotLicensedException || ex is Licenses.LicenseProxyException)
    {
      // The exception filter selects the two licensing exception types before any stack unwinding
      // for other types. Those two get this fixed exclamation message; every other exception falls
      // through to the general handler below.
      MessageBoxUtilities.ShowMessage1("You don't have a license for this feature. Please check your Licensing Status.", MessageBoxIcon.Exclamation, true, false);
    }
    catch (System.Exception ex)
    {
      // All non-licensing exceptions end here. They are shown and then swallowed, so control
      // returns to the caller normally, as if the tool had finished.
      ExceptionHandler.Show(ex);
    }
  }

  /// <summary>
  /// Same flow as LaunchProtectedTool, but reports success as a bool. True means the body ran to
  /// the end without throwing; false means a null delegate or an exception that was handled here.
  /// </summary>
  public static bool LaunchProtectedToolFunction(Func<bool> startMethod)
  {
    try
    {
      // A null delegate yields false with no message and no VerifyStores call, so a false result
      // does not always mean a warning was shown.
      if (startMethod == null)
        return false;
      // Runs before the body for the same reason as in LaunchProtectedTool; its failures are
      // swallowed and do not change the result.
      Licenses.VerifyStores();
      // The bool returned by the delegate is not used. For example, a body that returns false
      // without throwing still makes this method return true on the next line.
      startMethod();
      // Reached only when both VerifyStores and the body completed without an exception escaping.
      return true;
    }
    catch (System.Exception ex) when (ex is NotLicensedException || ex is Licenses.LicenseProxyException)
    {
      // Same licensing warning as LaunchProtectedTool. After the message, control leaves the catch
      // and the method returns false at the end.
      MessageBoxUtilities.ShowMessage1("You don't have a license for this feature. Please check your Licensing Status.", MessageBoxIcon.Exclamation, true, false);
    }
    catch (System.Exception ex)
    {
      // Other exceptions are shown through the shared handler and then swallowed; the method still
      // returns false below.
      ExceptionHandler.Show(ex);
    }
    // Reached only after one of the two catch blocks has handled an exception.
    return false;
  }

  /// <summary>
  /// Boolean license probe: true when the delegate runs without throwing. It is not silent, because
  /// a licensing failure still shows the warning. Unlike the two launch helpers it has no general
  /// catch, so any exception other than the two licensing types escapes to the caller.
  /// </summary>
  public static bool IsSpLicenceValid(Action checkLicence)
  {
    try
    {
      // A null delegate gives false with no message and without touching the agent.
      if (checkLicence == null)
        return false;
      // VerifyStores runs first, as in the launch helpers; its own exceptions never reach this
      // method.
      Licenses.VerifyStores();
      // Typically one of the CheckFor methods is passed here. Whatever it throws decides the
      // result: no exception gives true, a licensing exception gives false plus the warning, and
      // anything else propagates.
      checkLicence();
      // True only when the delegate returned without an exception.
      return true;
    }
    catch (System.Exception ex) when (ex is NotLicensedException || ex is Licenses.LicenseProxyException)
    {
      // After the warning, control continues to the false return below rather than rethrowing.
      MessageBoxUtilities.ShowMessage1("You don't have a license for this feature. Please check your Licensing Status.", MessageBoxIcon.Exclamation, true, false);
    }
    // Reached only from the licensing catch; the null case returned false earlier.
    return false;
  }

  /// <summary>
  /// Prepares the licensing agent before a protected body runs. It is called by all three helpers,
  /// and each of them ignores whether it succeeded.
  /// </summary>
  private static void VerifyStores()
  {
    // Every exception from either call is caught and dropped, so callers cannot tell whether this
    // step worked and always go on to run their delegate.
    try
    {
      // Asks the agent configuration to confirm its stores are initialized. If this throws, the
      // Acquire call below is skipped, because both calls share one try block.
      SpAgent.Configuration.VerifyStoresInitialized();
      // The selector passed to Acquire ignores its input array of string sets and yields an empty
      // sequence, so this call supplies no names of its own.
      SpAgent.Distributed.Acquire((Func<ISet<string>[], System.Collections.Generic.IEnumerable<string>>) (_ => Enumerable.Empty<string>()));
    }
    catch
    {
    }
  }

  private static void CheckForLicenseWithProxy(string featureName)
  {
  }

  /// <summary>
  /// Recognised by the catch filters in LaunchProtectedTool, LaunchProtectedToolFunction and
  /// IsSpLicenceValid, alongside NotLicensedException, and given the same warning. The class is
  /// private, so only code inside Licenses can create it.
  /// </summary>
  private class LicenseProxyException : System.Exception
  {
    public LicenseProxyException()
    {
    }
  }
}
