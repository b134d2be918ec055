/*
 * Registers this module's settings with ABP: an API base address and six default values for
 * commission text fields. Each setting is named by a TestRoomGalsarioSettings constant and
 * labelled through the module's localization resource. ABP calls Define while collecting setting
 * definitions, and values are later read through its setting providers.
 */
using Zalvotia.Ics.TestRoomGalsario.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Settings;

namespace Zalvotia.Ics.TestRoomGalsario.Settings;

public class TestRoomGalsarioSettingDefinitionProvider : SettingDefinitionProvider
{
    public override void Define(ISettingDefinitionContext context)
    {
        // This is the only setting that also gets a localized description; the others carry just a
        // display name.
        context.Add(new SettingDefinition(
            name: TestRoomGalsarioSettings.ApiBaseUrl,
            defaultValue: "https://testroom-api.example:50010/backendapi",
            displayName: L("Setting:ApiBaseUrl"),
            description: L("Setting:ApiBaseUrlDescription")));

        context.Add(new SettingDefinition(
            name: TestRoomGalsarioSettings.DefTestCompanyName,
            defaultValue: "",
            displayName: L("Setting:DefTestCompanyName")));

        context.Add(new SettingDefinition(
            name: TestRoomGalsarioSettings.DefTesterPartyPromise,
            defaultValue: "",
            displayName: L("Setting:DefTesterPartyPromise")));

        context.Add(new SettingDefinition(
            name: TestRoomGalsarioSettings.DefPrincipalPromise,
            defaultValue: "",
            displayName: L("Setting:DefPrincipalPromise")));

        context.Add(new SettingDefinition(
            name: TestRoomGalsarioSettings.DefRemark,
            defaultValue: "",
            displayName: L("Setting:DefRemark")));

        context.Add(new SettingDefinition(
            name: TestRoomGalsarioSettings.DefAgencyAddress,
            defaultValue: "",
            displayName: L("Setting:DefAgencyAddress")));

        context.Add(new SettingDefinition(
            name: TestRoomGalsarioSettings.DefAgencyContactsPhone,
            defaultValue: "",
            displayName: L("Setting:DefAgencyContactsPhone")));
    }

    /// <summary>
    /// Wraps each key as a LocalizableString bound to TestRoomGalsarioResource. The text is
    /// resolved in the current culture when it is displayed, not here.
    /// </summary>
    private static LocalizableString L(string name)
    {
        return LocalizableString.Create<TestRoomGalsarioResource>(name);
    }
}
