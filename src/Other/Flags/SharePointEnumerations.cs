/*
 * Defines the SharePoint bit masks and code sets that the decoder pages and the ACL reader use to
 * name values. Each enum is ulong-backed and marked Flags. ToString on a value that matches no
 * member exactly joins member names with commas. HasFlag filters list every member whose bits are
 * all present in a value. Some members are single bits, some are unions of other members, and some
 * are plain ordinal codes whose bits overlap, which changes what a HasFlag decode reports.
 */
using System;
using System.Collections.Generic;

namespace SPRing.Other.Flags
{
    /// <summary>
    /// Only groups the nested enums; code reaches them as SharePointEnumerations.X or through a
    /// using static import, as ACL.cs does.
    /// </summary>
    public class SharePointEnumerations
    {
        /// <summary>
        /// Values are ordinal codes, not single bits: Copy (12) contains the bits of Delete (4) and
        /// SchemaChange (8), so a bitwise decode of one code can report several names.
        /// </summary>
        [Flags]
        public enum AuditEventType : ulong
        {
            AuditMaskChange = 14,
            CheckIn = 2,
            CheckOut = 1,
            ChildDelete = 7,
            ChildMove = 16,
            Copy = 12,
            Custom = 100,
            Delete = 4,
            EventsDeleted = 50,
            FileFragmentWrite = 17,
            Move = 13,
            ProfileChange = 6,
            SchemaChange = 8,
            Search = 15,
            SecGroupCreate = 30,
            SecGroupDelete = 31,
            SecGroupMemberAdd = 32,
            SecGroupMemberDel = 33,
            SecRoleBindBreakInherit = 40,
            SecRoleBindInherit = 39,
            SecRoleBindUpdate = 38,
            SecRoleDefBreakInherit = 37,
            SecRoleDefCreate = 34,
            SecRoleDefDelete = 35,
            SecRoleDefModify = 36,
            Undelete = 10,
            Update = 5,
            View = 3,
            Workflow = 11,
        }

        /// <summary>
        /// Apart from None and All, each member is one bit from 1 up to 8192; All is 0xFFFFFFFF,
        /// the low 32 bits, so it covers every other member.
        /// </summary>
        [Flags]
        public enum AuditFlagsMask : ulong
        {
            All = 4294967295,
            CheckIn = 2,
            CheckOut = 1,
            ChildDelete = 64,
            Copy = 2048,
            Delete = 8,
            Move = 4096,
            None = 0,
            ProfileChange = 32,
            SchemaChange = 128,
            Search = 8192,
            SecurityChange = 256,
            Undelete = 512,
            Update = 16,
            View = 4,
            Workflow = 1024,
        }

        /// <summary>
        /// Ordinal codes with overlapping bits: ListItem 3 is 1|2, Folder 5 is Document|List, and
        /// Site 7 holds the bits of every other member. ToString of 5 still returns Folder because
        /// an exact match takes precedence.
        /// </summary>
        [Flags]
        public enum AuditItemsType : ulong
        {
            Document = 1,
            Folder = 5,
            List = 4,
            ListItem = 3,
            Site = 7,
            Web = 6,
        }

        /// <summary>
        /// None plus one bit per member from 1 to 524288 (bits 0 through 19), so any mix of these
        /// bits decodes to its own list of names.
        /// </summary>
        [Flags]
        public enum DocFlags : ulong
        {
            None = 0,
            Dynamic = 1,
            Subimage = 2,
            CanBeParsed = 4,
            CanHaveLinks = 8,
            NeedsPrivateFixUp = 16,
            LTCheckOut = 32,
            ContentUnghosted = 64,
            DefaultToPersonal = 128,
            CanHaveStream = 256,
            LTCheckOutToLocal = 512,
            OnceWasDTParent = 1024,
            NamespaceForListItem = 2048,
            HasExpensiveBackLinks = 4096,
            HasContentTypeOrder = 8192,
            CanUnghostOnUndirtyUnused = 16384,
            AttemptCheckinOnUpdate = 32768,
            Extstore_Unused = 65536,
            SharedLock = 131072,
            IsWebWelcomePage = 262144,
            IsPrivateListExemptFile = 524288,
        }

        /// <summary>
        /// Mixes single bits with unions. ScopeAdd 786432 is RoleAssignmentAdded plus
        /// PermissionLevelAdd, and ScopeDelete 41943040 is RoleAssignmentDeleted plus
        /// PermissionLevelDelete. DiscussionListAll 4080 is 0xFF0, GenericAll is 0x3FFFF000 and All
        /// is 0xFFFFFFFF. ListItemRestore 9 is ListItemAdded plus bit 8, which no member holds
        /// alone. A decode of 786432 therefore lists three names, and with no zero member a zero
        /// value decodes to nothing.
        /// </summary>
        [Flags]
        public enum EventType : ulong
        {
            All = 4294967295,
            GenericAddEvent = 4096,
            GenericAll = 1073737728,
            RoleAssignmentAdded = 524288,
            RoleAssignmentDeleted = 33554432,
            GenericDeleteEvent = 16384,
            Dirty = 1073741824,
            ListContentTypeAdd = 268435456,
            ListContentTypeDelete = 536870912,
            MemberAdd = 2097152,
            MemberDelete = 4194304,
            GenericModifiyEvent = 8192,
            MoveAway = 67108864,
            MoveInto = 65536,
            Navigation = 134217728,
            GenericRenameEvent = 32768,
            GenericRestoreEvent = 131072,
            PermissionLevelAdd = 262144,
            PermissionLevelDelete = 8388608,
            PermissionLevelUpdate = 16777216,
            ScopeAdd = 786432,
            ScopeDelete = 41943040,
            ModificationExtendedBySystem = 1048576,
            DiscussionListItemActivate = 256,
            DiscussionListItemAdd = 16,
            DiscussionListAll = 4080,
            DiscussionListItemClose = 128,
            DiscussionListItemDelete = 64,
            DiscussionListItemModify = 32,
            ListItemAdded = 1,
            ListItemDelete = 4,
            ListItemModify = 2,
            ListItemRestore = 9,
            SuppressAlert = 2147483648,
        }

        /// <summary>
        /// Single bits from 1 to 16384; All is 65535, bits 0 through 15, so it is reported only
        /// when all sixteen low bits are set.
        /// </summary>
        [Flags]
        public enum ObjectType : ulong
        {
            Alert = 64,
            All = 65535,
            ContentType = 512,
            Field = 1024,
            File = 16,
            FileFragment = 8192,
            Folder = 32,
            Group = 256,
            Item = 1,
            List = 2,
            SecurityPolicy = 2048,
            SecurityPolicyInternal = 16384,
            Site = 8,
            User = 128,
            View = 4096,
            Web = 4,
        }

        /// <summary>
        /// Single bits from 1 up to EnumeratePermissions at 2^62, with gaps. FullMask is
        /// 0x7FFFFFFFFFFFFFFF, so it contains every other member, and a value with only bit 63 set
        /// matches none.
        /// </summary>
        [Flags]
        public enum PermissionMasks : ulong
        {
            AddAndCustomizePages = 262144,
            AddDelPrivateWebParts = 268435456,
            AddListItems = 2,
            AnonymousSearchAccessList = 8192,
            AnonymousSearchAccessWebLists = 2147483648,
            ApplyStyleSheets = 1048576,
            ApplyThemeAndBorder = 524288,
            ApproveItems = 16,
            BrowseDirectories = 67108864,
            BrowseUserInfo = 134217728,
            CancelCheckout = 256,
            CreateAlerts = 549755813888,
            CreateGroups = 16777216,
            CreateSSCSite = 4194304,
            DeleteListItems = 8,
            DeleteVersions = 128,
            EditListItems = 4,
            EditMyUserInfo = 1099511627776,
            /// <summary>
            /// Zero always satisfies HasFlag, so decoders list this member only for a zero mask.
            /// </summary>
            EmptyMask = 0,
            EnumeratePermissions = 4611686018427387904,
            FullMask = 9223372036854775807,
            ManageAlerts = 274877906944,
            ManageLists = 2048,
            ManagePermissions = 33554432,
            ManagePersonalViews = 512,
            ManageSubwebs = 8388608,
            ManageWeb = 1073741824,
            Open = 65536,
            OpenItems = 32,
            UpdatePersonalWebParts = 536870912,
            UseClientIntegration = 68719476736,
            UseRemoteAPIs = 137438953472,
            ViewFormPages = 4096,
            ViewListItems = 1,
            ViewPages = 131072,
            ViewUsageData = 2097152,
            ViewVersions = 64,
        }

        /// <summary>
        /// Normal is zero and the rest are bits 1 through 16; a plain HasFlag decode would list
        /// Normal for every value, since any value has all the bits of zero.
        /// </summary>
        [Flags]
        public enum RoleChangeType : ulong
        {
            CopyAssignment = 16,
            CopyRoleDefinition = 8,
            Normal = 0,
            Reinherit = 1,
            UniqueAssignment = 4,
            UniqueRoleDefinition = 2,
        }

        /// <summary>
        /// Mostly one bit per member up to bit 60 (RestrictUserUpdates). AllowMultiVote 1536 is
        /// ModeratedList plus RequestAccessDenied. Invalid is ulong.MaxValue, so it matches only
        /// when all 64 bits are set.
        /// </summary>
        [Flags]
        public enum tpFlags : ulong
        {
            OrderedList = 1,
            PublicList = 2,
            UndeletableList = 4,
            DisableAttachments = 8,
            CatalogList = 16,
            MultipleMTGDataList = 32,
            EnableAssignToEmail = 64,
            VersioningEnabled = 128,
            HiddenList = 256,
            RequestAccessDenied = 512,
            ModeratedList = 1024,
            AllowMultiVote = 1536,
            UseForcedDisplay = 2048,
            DontSaveInTemplate = 4096,
            RootWebOnly = 16384,
            MustSaveRootfiles = 32768,
            EmailInsertEnabled = 65536,
            PrivateList = 131072,
            ForceCheckout = 262144,
            MinorVersionEnabled = 524288,
            MinorAuthor = 1048576,
            MinorApprover = 2097152,
            EnableContentTypes = 4194304,
            FieldSchemaModified = 8388608,
            EnableThumbnails = 16777216,
            AllowEveryoneViewItems = 33554432,
            WorkflowsAssociated = 67108864,
            DisableDeployWithDependentList = 134217728,
            DefaultItemOpen = 268435456,
            DisableFolders = 536870912,
            RestrictedTemplateList = 1073741824,
            HasContentTypeOrder = 2147483648,
            ForceDefaultcontentType = 4294967296,
            CacheSchema = 8589934592,
            IgnoreSealedAttr = 17179869184,
            NoCrawl = 34359738368,
            AlwaysIncludeContent = 68719476736,
            DisalowcontentTypes = 137438953472,
            SyndicationDisabled = 274877906944,
            IRMEnabled = 549755813888,
            IRMExpire = 1099511627776,
            IRMReject = 2199023255552,
            EnablePeopleSelector = 8796093022208,
            HasValidation = 17592186044416,
            EnableResourceSelector = 35184372088832,
            HasExternalDataSource = 70368744177664,
            PreserveEmptyValues = 140737488355328,
            HasListScopedUserCustomActions = 281474976710656,
            ExcludeFromOfflineclient = 562949953421312,
            EnforceDataValidation = 1125899906842624,
            DefaultItemOpenUseListSetting = 2251799813685248,
            IsApplicationList = 4503599627370496,
            DisableGridEditing = 9007199254740992,
            BrowserfileHandlingStrict = 18014398509481984,
            NavigateForFormsPages = 36028797018963968,
            StrictTypeCoercion = 72057594037927936,
            EverEnabledDraft = 144115188075855872,
            NeedUpdateSiteClientTag = 288230376151711744,
            ReadOnlyUI = 576460752303423488,
            RestrictUserUpdates = 1152921504606846976,
            Invalid = 18446744073709551615,
        }
    }
}
