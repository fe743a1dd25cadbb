-- PEP-3 IEP system: the tables the program reads and writes (SQL Server 2017+, compatibility level 130+,
-- a Chinese-capable default collation such as Chinese_PRC_CI_AS).

CREATE TABLE dbo.SchoolInfo (
    SchoolId          INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SchoolName        NVARCHAR(100) NOT NULL,
    SchoolShortName   NVARCHAR(50) NULL,
    StatusId          INT NOT NULL DEFAULT 1,
    ScBeginDate       DATETIME NOT NULL DEFAULT GETDATE(),
    SchEndDate        DATETIME NOT NULL,
    AssessmentTotal   INT NOT NULL DEFAULT 0,
    UsesCount         INT NOT NULL DEFAULT 0,
    SchoolLogo        NVARCHAR(500) NULL,
    SchoolSupervision NVARCHAR(100) NULL,
    MaxEvaluators     INT NOT NULL,
    HeardName         NVARCHAR(200) NULL,
    AIBalance         DECIMAL(12,4) NOT NULL DEFAULT 0,
    AIMonthlyQuota    DECIMAL(12,2) NULL
);

CREATE TABLE dbo.EvaluatorsInfo (
    EvaluatorsId               INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SchoolId                   INT NOT NULL,
    LoginName                  NVARCHAR(50) NOT NULL,
    PassWord                   NVARCHAR(128) NOT NULL,
    EvaluatorsName             NVARCHAR(50) NOT NULL,
    Jurisdiction               INT NOT NULL DEFAULT 0,
    StatusId                   INT NOT NULL DEFAULT 1,
    AccumulatedEvaluationTimes INT NOT NULL DEFAULT 0,
    CreationTime               DATETIME NOT NULL DEFAULT GETDATE(),
    Remarks                    NVARCHAR(500) NULL,
    CONSTRAINT UQ_EvaluatorsInfo_LoginName UNIQUE (LoginName)
);
CREATE INDEX IX_EvaluatorsInfo_School ON dbo.EvaluatorsInfo (SchoolId, StatusId);

CREATE TABLE dbo.StudentInfo (
    StudentId          INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SchoolId           INT NOT NULL,
    StudentName        NVARCHAR(50) NOT NULL,
    Birthday           DATETIME NOT NULL,
    Gender             NVARCHAR(10) NULL,
    StudentType        NVARCHAR(50) NULL,
    ParentName         NVARCHAR(50) NULL,
    PhoneNumber        NVARCHAR(30) NULL,
    HomeAddress        NVARCHAR(200) NULL,
    CreationTime       DATETIME NOT NULL DEFAULT GETDATE(),
    LastEvaluationTime DATETIME NULL,
    StatusId           INT NOT NULL DEFAULT 1,
    Remarks            NVARCHAR(500) NULL,
    CONSTRAINT UQ_StudentInfo_School_Name UNIQUE (SchoolId, StudentName)
);

CREATE TABLE dbo.Pep3Assessment (
    AssessmentId      INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    StudentId         INT NOT NULL,
    SchoolId          INT NOT NULL,
    EvaluatorsId      INT NOT NULL,
    AssessmentDate    DATETIME NOT NULL,
    EvaluationType    NVARCHAR(50) NULL,
    EvaluatorsName    NVARCHAR(50) NULL,
    EvaluatorsDemo    NVARCHAR(500) NULL,
    IEPBeginDate      DATETIME NULL,
    IEPType           INT NULL,
    IEPContent        NVARCHAR(MAX) NULL,
    EvaluationResults VARBINARY(MAX) NULL
);

CREATE TABLE dbo.Pep3EvaluationRecord (
    EvaluationRecordId INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AssessmentId       INT NOT NULL,
    PeCode             NVARCHAR(20) NOT NULL,
    RecordValue        INT NULL,
    PerformanceValue   NVARCHAR(500) NULL,
    PerformanceText    NVARCHAR(1000) NULL,
    CONSTRAINT UQ_Pep3EvaluationRecord_Item UNIQUE (AssessmentId, PeCode)
);

CREATE TABLE dbo.Pep3CaregiverRecord (
    CaregiverRecordId INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AssessmentId      INT NOT NULL,
    CaregiverCode     NVARCHAR(20) NOT NULL,
    CaregiverValue    NVARCHAR(MAX) NULL,
    CONSTRAINT UQ_Pep3CaregiverRecord_Item UNIQUE (AssessmentId, CaregiverCode)
);

CREATE TABLE dbo.Pep3CaregiverToken (
    TokenId        INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AssessmentId   INT NOT NULL,
    Token          NVARCHAR(32) NOT NULL,
    CreatedDate    DATETIME NOT NULL,
    ExpiryDate     DATETIME NULL,
    IsActive       BIT NOT NULL,
    IsCompleted    BIT NOT NULL,
    CreatedBy      INT NULL,
    AccessCount    INT NOT NULL DEFAULT 0,
    LastAccessDate DATETIME NULL,
    IPAddress      NVARCHAR(64) NULL,
    CompletedDate  DATETIME NULL,
    ClosedDate     DATETIME NULL,
    ClosedBy       INT NULL,
    CONSTRAINT UQ_Pep3CaregiverToken_Token UNIQUE (Token)
);
CREATE INDEX IX_Pep3CaregiverToken_Assessment ON dbo.Pep3CaregiverToken (AssessmentId, IsActive, CreatedDate DESC);

CREATE TABLE dbo.Pep3IepGoalReviewRecord (
    ID                 INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AssessmentId       INT NOT NULL,
    RequestId          NVARCHAR(64) NULL,
    ReviewTemplateName NVARCHAR(200) NULL,
    ReviewJson         NVARCHAR(MAX) NULL,
    FinalSelectedJson  NVARCHAR(MAX) NULL,
    ReviewPassed       BIT NOT NULL DEFAULT 0,
    Reviewer           NVARCHAR(50) NULL,
    ReviewedAt         DATETIME NULL,
    CreatedAt          DATETIME NOT NULL,
    UpdatedAt          DATETIME NOT NULL
);

CREATE TABLE dbo.Pep3IepPlanRecord (
    ID           INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AssessmentId INT NOT NULL,
    ChildName    NVARCHAR(50) NULL,
    PlanTitle    NVARCHAR(200) NULL,
    PlanJson     NVARCHAR(MAX) NOT NULL,
    RequestJson  NVARCHAR(MAX) NOT NULL,
    CreatedAt    DATETIME NOT NULL,
    UpdatedAt    DATETIME NOT NULL
);

CREATE TABLE dbo.Pep3IepGoalReviewSwitch (
    ID               INT NOT NULL PRIMARY KEY,
    EnableGoalReview BIT NOT NULL,
    UpdatedAt        DATETIME NOT NULL
);

CREATE TABLE dbo.AIDebugSetting (
    ID             INT NOT NULL PRIMARY KEY,
    EnableDebugLog BIT NOT NULL,
    UpdatedAt      DATETIME NOT NULL
);

CREATE TABLE dbo.AIProviderConfig (
    ID                   INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ProviderName         NVARCHAR(100) NOT NULL,
    APIEndpoint          NVARCHAR(500) NOT NULL,
    APIKey               NVARCHAR(500) NOT NULL,
    ModelName            NVARCHAR(100) NULL,
    MaxTokens            INT NOT NULL,
    Temperature          DECIMAL(4,2) NOT NULL,
    IsActive             BIT NOT NULL,
    Description          NVARCHAR(500) NULL,
    DisableThinking      BIT NOT NULL,
    StreamTimeoutSeconds INT NULL DEFAULT 180,
    InputPricePerKToken  DECIMAL(18,6) NULL DEFAULT 0.001,
    OutputPricePerKToken DECIMAL(18,6) NULL DEFAULT 0.002,
    CreatedAt            DATETIME NOT NULL,
    UpdatedAt            DATETIME NOT NULL
);

CREATE TABLE dbo.AIPlanPromptTemplate (
    ID            INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TemplateName  NVARCHAR(200) NOT NULL,
    TemplateType  NVARCHAR(50) NOT NULL DEFAULT 'IEP_PLAN',
    SystemPrompt  NVARCHAR(MAX) NOT NULL,
    ContextPrompt NVARCHAR(MAX) NOT NULL,
    RulesPrompt   NVARCHAR(MAX) NOT NULL,
    OutputSchema  NVARCHAR(MAX) NOT NULL,
    VersionNo     INT NOT NULL,
    IsActive      BIT NOT NULL,
    Remark        NVARCHAR(500) NULL,
    CreatedAt     DATETIME NOT NULL,
    UpdatedAt     DATETIME NOT NULL
);

CREATE TABLE dbo.AIDebugLog (
    ID                   INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    RequestId            NVARCHAR(64) NOT NULL,
    ConfigId             INT NOT NULL,
    ModelName            NVARCHAR(100) NOT NULL,
    TemplateId           INT NOT NULL,
    TemplateVersionNo    INT NOT NULL,
    AssessmentId         INT NOT NULL,
    RenderedSystemPrompt NVARCHAR(MAX) NOT NULL,
    RenderedUserPrompt   NVARCHAR(MAX) NOT NULL,
    RawResponse          NVARCHAR(MAX) NOT NULL,
    IsSuccess            BIT NOT NULL,
    ErrorMessage         NVARCHAR(MAX) NULL,
    DurationMs           INT NOT NULL,
    CreatedAt            DATETIME NOT NULL,
    SchoolId             INT NULL,
    InputTokens          INT NULL,
    OutputTokens         INT NULL,
    BilledAmount         DECIMAL(18,6) NULL
);
CREATE INDEX IX_AIDebugLog_CreatedAt ON dbo.AIDebugLog (CreatedAt);

CREATE TABLE dbo.AIBillingMonthly (
    ID           INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SchoolId     INT NOT NULL,
    BillingMonth NVARCHAR(7) NOT NULL,
    TotalCalls   INT NOT NULL DEFAULT 0,
    TotalAmount  DECIMAL(18,6) NOT NULL DEFAULT 0,
    UpdatedAt    DATETIME NOT NULL,
    CONSTRAINT UQ_AIBillingMonthly_School_Month UNIQUE (SchoolId, BillingMonth)
);

CREATE TABLE dbo.AIRechargeLog (
    ID            INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SchoolId      INT NOT NULL,
    Amount        DECIMAL(12,4) NOT NULL,
    BalanceBefore DECIMAL(12,4) NULL,
    BalanceAfter  DECIMAL(12,4) NULL,
    OperatorName  NVARCHAR(50) NOT NULL,
    CreatedAt     DATETIME NOT NULL
);

CREATE TABLE dbo.EvaluationProject (
    PeCode              NVARCHAR(20) NOT NULL PRIMARY KEY,
    PeProject           NVARCHAR(200) NULL,
    PeTask              NVARCHAR(MAX) NULL,
    PeEquipment         NVARCHAR(500) NULL,
    PeMethod            NVARCHAR(MAX) NULL,
    PeStandards         NVARCHAR(MAX) NULL,
    Pep3Field           NVARCHAR(50) NOT NULL,
    PePage              INT NOT NULL,
    RecordCell          NVARCHAR(20) NULL,
    PerformanceCell     NVARCHAR(20) NULL,
    Pep3EducationPlan   NVARCHAR(MAX) NULL,
    ABLLSREducationPlan NVARCHAR(MAX) NULL
);

CREATE TABLE dbo.ChildDevelopment (
    CdId          INT NOT NULL PRIMARY KEY,
    CdEncoding    NVARCHAR(50) NOT NULL,
    CdField       NVARCHAR(20) NOT NULL,
    CdStudy       NVARCHAR(100) NULL,
    CdProject     NVARCHAR(100) NULL,
    CdContent     NVARCHAR(1000) NULL,
    BeginMonthAge INT NOT NULL,
    CONSTRAINT UQ_ChildDevelopment_Encoding UNIQUE (CdEncoding)
);

CREATE TABLE dbo.PEP3Target (
    PEP3TargetId     INT NOT NULL PRIMARY KEY,
    TargetEncoding   NVARCHAR(50) NULL,
    TargetClass      NVARCHAR(100) NULL,
    TargetContent    NVARCHAR(1000) NULL,
    TargetField      NVARCHAR(50) NOT NULL,
    TargetCode       NVARCHAR(50) NOT NULL,
    BeginMonthAge    INT NOT NULL,
    TargetFieldOrder INT NOT NULL
);

CREATE TABLE dbo.SecondaryTestScale (
    Pep3Field          NVARCHAR(50) NOT NULL,
    Age                DECIMAL(3,1) NOT NULL,
    OriginalScore      INT NOT NULL,
    StandardScore      INT NOT NULL,
    Pep3Percentage     INT NOT NULL,
    Pep3PercentageName NVARCHAR(20) NOT NULL,
    CONSTRAINT PK_SecondaryTestScale PRIMARY KEY (Pep3Field, Age, OriginalScore)
);

CREATE TABLE dbo.TotalPercentage (
    SynthesisField NVARCHAR(20) NOT NULL,
    OriginalScore  INT NOT NULL,
    Percentage     INT NOT NULL,
    PercentageName NVARCHAR(20) NOT NULL,
    CONSTRAINT PK_TotalPercentage PRIMARY KEY (SynthesisField, OriginalScore)
);

CREATE TABLE dbo.OriginalScoreToAge (
    Pep3Field     NVARCHAR(50) NOT NULL,
    OriginalScore INT NOT NULL,
    MonthAge      INT NOT NULL,
    CONSTRAINT PK_OriginalScoreToAge PRIMARY KEY (Pep3Field, OriginalScore)
);

CREATE TABLE dbo.UpdateSystem (
    UpdateSystemID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SystemName     NVARCHAR(100) NOT NULL,
    LastVesion     NVARCHAR(50) NOT NULL,
    AutoUpdate     INT NOT NULL DEFAULT 0,
    DownPath       NVARCHAR(500) NULL
);

CREATE TABLE dbo.UserLoginLog (
    UserLoginLogID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MachinetId     NVARCHAR(100) NULL,
    SoftName       NVARCHAR(100) NULL,
    UserName       NVARCHAR(50) NULL,
    BeginDate      DATETIME NOT NULL,
    LastLoginName  NVARCHAR(50) NULL,
    LastLoginIP    NVARCHAR(64) NULL,
    LastLoginDate  DATETIME NULL,
    NormalUsage    INT NULL
);
