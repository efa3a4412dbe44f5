-- The clinic database's tables of the settings library. Run it once on the clinic's SQL Server, in the TALMEVIK catalog.

-- Each user's personal settings (PersonalSetting), as one XML string.
CREATE TABLE CN_TUserSetting (
    UserId uniqueidentifier NOT NULL PRIMARY KEY,
    UserConfig nvarchar(max) NULL
);

-- The clinic-wide settings (ClinNetGlobalSetting), one row a setting.
CREATE TABLE CN_TGlobalSetting (
    SettingName nvarchar(200) NOT NULL PRIMARY KEY,
    SettingValue nvarchar(max) NULL
);
