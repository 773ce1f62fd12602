/*
 * Business layer over OperatorDataAccess that validates, saves, updates, deletes, restores and
 * looks up operator records, and shows localized warning and confirmation message boxes along the
 * way. Save and update build an Operator from raw values, fetch its attached databases through
 * NodeBusinessLogic, then look the name up to choose between updating an inactive match, refusing,
 * or validating and writing. InitializeOperator must create the database objects before it saves
 * the default operator. RestoreOperators maps incoming operator IDs to local IDs inside a
 * caller-supplied transaction. The retrieve methods pass straight through to the data access
 * object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Data.Common;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Views.Operator;
using UltraWave_Suite.Database;
using UltraWave_Suite.Node;

namespace UltraWave_Suite.Operator
{
    public class OperatorBusinessLogic
    {
        #region [ Static Functions ]
        /// <summary>
        /// Builds its own data access object for each call, since it is static. Any failure is
        /// rethrown as a GARRALIAException that carries only the original message plus the class
        /// and method labels.
        /// </summary>
        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            try
            {
                var DataAccess = new OperatorDataAccess();
                return DataAccess.GetAllMandatoryConstraints();
            }
            catch (Exception Exc)
            {
                throw new GARRALIAException(Exc.Message, "OperatorBusinessLogic", "public static GetAllMandatoryConstraints()");
            }
        }
        #endregion [ Static Functions ]

        #region [ Variables ]
        /// <summary>
        /// Message box texts are looked up here by key, always in BLShared.CurrentUICulture.
        /// </summary>
        private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Operator.OperatorStrings",
            Assembly.GetExecutingAssembly());
        /// <summary>
        /// One data access instance is shared by every instance method of this object.
        /// </summary>
        private OperatorDataAccess _DataAccess = new OperatorDataAccess();
        #endregion

        #region [ Enums ]
        public enum RetrieveOptions
        {
            NoAttachedDatabases,
            NoAttachedDatabasesMakeActive,
        }
        #endregion

        #region [ Initialization ]
        /// <summary>
        /// The database objects are created first because SaveOperator queries operators by name
        /// right after. The empty list means the default operator gets no attached databases. The
        /// method returns true or throws.
        /// </summary>
        public bool InitializeOperator()
        {
            try
            {
                this._DataAccess.CreateDatabaseObjects();
                this.SaveOperator(BLShared.DefaultOperatorName, true, new List<string>());
                return true;
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }
        #endregion [ Initialization ]

        #region [ Validations ]
        /// <summary>
        /// Shows at most one warning and returns false when the name is exactly string.Empty or the
        /// data layer reports a clash. IsNewOperator is forwarded so the data layer can tell an
        /// insert check from an update check.
        /// </summary>
        private bool ValidateOperatorData(Operator CurrentOperator, bool IsNewOperator)
        {
            bool validationResult = true;
            if (CurrentOperator.OperatorName == string.Empty)
            {
                MessageBox.Show(this._ResManager.GetString("String6", BLShared.CurrentUICulture),
                    this._ResManager.GetString("String7", BLShared.CurrentUICulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                validationResult = false;
            }
            else if (this._DataAccess.OperatorExsits(CurrentOperator, IsNewOperator))
            {
                // Display error message.
                if (CurrentOperator.OperatorName.ToLower() == BLShared.DefaultOperatorName.ToLower())
                {
                    MessageBox.Show(this._ResManager.GetString("String8", BLShared.CurrentUICulture),
                        this._ResManager.GetString("String9", BLShared.CurrentUICulture),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show(this._ResManager.GetString("String10", BLShared.CurrentUICulture),
                        this._ResManager.GetString("String9", BLShared.CurrentUICulture),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                validationResult = false;
            }
            return validationResult;
        }
        #endregion [ Validations ]

        #region [ Save ]
        /// <summary>
        /// If an inactive operator already has this name, its ID is reused and the record is
        /// updated with the new values, skipping validation. Otherwise the operator is validated as
        /// new, so an active operator with the same name triggers the duplicate warning and false.
        /// When DatabaseIDs is empty, AttachedDatabases is left unset.
        /// </summary>
        public bool SaveOperator(string OperatorName, bool IsActive, List<string> DatabaseIDs)
        {
            bool ValidationResult = false;
            NodeBusinessLogic BLNodes = new NodeBusinessLogic();
            Operator CurrentOperator = new Operator();
            CurrentOperator.OperatorName = OperatorName;
            CurrentOperator.OperatorActive = IsActive;
            if (DatabaseIDs.Count > 0)
            {
                CurrentOperator.AttachedDatabases = BLNodes.RetrieveDatabases(DatabaseIDs.ToArray());
            }
            Operator foundOp = this._DataAccess.GetOperator(OperatorName);
            if (foundOp != null && !foundOp.OperatorActive)
            {
                // We just update the existing operator to be active.
                CurrentOperator.OperatorID = foundOp.OperatorID;
                ValidationResult = this._DataAccess.UpdateOperator(CurrentOperator);
            }
            else
            {
                if (this.ValidateOperatorData(CurrentOperator, true))
                {
                    ValidationResult = this._DataAccess.SaveOperator(CurrentOperator);
                }

            }
            return ValidationResult;
        }

        /// <summary>
        /// Delegates to the data layer without running ValidateOperatorData or showing any message.
        /// </summary>
        public Operator SaveOperator(Operator currentOperator)
        {
            return this._DataAccess.SaveAndGetOperator(currentOperator);
        }

        /// <summary>
        /// Validates as a new operator before writing. PreserveID is passed to the data layer
        /// unchanged.
        /// </summary>
        public bool SaveOperatorOnly(Operator CurrentOperator, bool PreserveID)
        {
            bool ValidationResult = false;
            if (this.ValidateOperatorData(CurrentOperator, true))
            {
                ValidationResult = this._DataAccess.SaveOperatorOnly(CurrentOperator, PreserveID);
            }
            return ValidationResult;
        }
        #endregion[ Save ]

        #region [ Update ]
        /// <summary>
        /// The name is looked up before validation. If any inactive operator holds it, the update
        /// is refused with a warning. That includes the operator being edited when it is itself
        /// inactive. For example, renaming operator 5 to a name owned by inactive operator 8
        /// returns false.
        /// </summary>
        public bool UpdateOperator(int OperatorID, string OperatorName, bool IsActive, List<string> DatabaseIDs)
        {
            bool ValidationResult = false;
            NodeBusinessLogic BLNodes = new NodeBusinessLogic();
            Operator CurrentOperator = new Operator();
            CurrentOperator.OperatorID = OperatorID;
            CurrentOperator.OperatorName = OperatorName;
            CurrentOperator.OperatorActive = IsActive;
            if (DatabaseIDs.Count > 0)
            {
                CurrentOperator.AttachedDatabases = BLNodes.RetrieveDatabases(DatabaseIDs.ToArray());
            }
            var foundOp = this._DataAccess.GetOperator(OperatorName);
            if (foundOp != null && !foundOp.OperatorActive)
            {
                MessageBox.Show(this._ResManager.GetString("String11", BLShared.CurrentUICulture),
                    this._ResManager.GetString("String9", BLShared.CurrentUICulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ValidationResult = false;
            }
            else
            {
                // Validated with IsNewOperator false, so the data layer can treat the operator's
                // own current name differently from a new insert.
                if (this.ValidateOperatorData(CurrentOperator, false))
                {
                    ValidationResult = this._DataAccess.UpdateOperator(CurrentOperator);
                }
            }
            return ValidationResult;
        }
        #endregion [ Update ]

        #region [ Robust Data Restore Helpers ]

        /// <summary>
        /// Resolve operator id
        /// </summary>
        public bool RestoreOperators(int DatabaseID, List<Operator> Operators, Hashtable OpIDs, IDbTransaction Trans, Statistics Counter)
        {
            // Each incoming operator is matched by name alone, never by ID. For example, an
            // incoming ID 3 named X, where local X has ID 7, stores 3→7 in OpIDs. A name not found
            // locally is inserted, and its new ID is stored instead.
            int? currentId = null;
            int? localOpId = null;
            for (int i = 0; i < Operators.Count; i++)
            {
                currentId = Operators[i].OperatorID;

                //
                // STRICT OP RESOLUTION. NO EXCEPTIONS!! (and no duplication)
                //

                // Lookup operator in the local current users databases by its operator name
                if (this._DataAccess.OperatorExsits(Operators[i].OperatorName))
                {
                    // Name lookup happens twice: once to test existence and once to fetch the ID.
                    localOpId = this._DataAccess.GetOperator(Operators[i].OperatorName).OperatorID;
                }
                else
                {
                    // The insert runs under Trans so it commits or rolls back with the rest of the
                    // restore. Counter is optional and only counts inserted operators.
                    localOpId = this._DataAccess.SaveOperator(DatabaseID, Operators[i], Trans);
                    if (Counter != null)
                    {
                        Counter.NewOperators++;
                    }
                }
                // Hashtable.Add throws ArgumentException if two incoming operators share an
                // OperatorID or OpIDs already holds that key.
                OpIDs.Add(currentId, localOpId);
            }
            
            // Returns true whenever the loop finishes; failures surface only as exceptions.
            return true;
        }


        /// <summary>
        /// Inserts inside the given transaction and returns whatever ID the data layer reports.
        /// </summary>
        public int? SaveOperatorAndGetId(int databaseId, Operator currentOperator, IDbTransaction trans)
        {
            return this._DataAccess.SaveOperator(databaseId, currentOperator, trans);
        }
        #endregion robust data restore handlers

        #region [ Delete ]
        /// <summary>
        /// Asks for Yes/No confirmation first. Any answer other than Yes returns false without
        /// touching the data.
        /// </summary>
        public bool DeleteOperator(int OperatorID)
        {
            if (MessageBox.Show(this._ResManager.GetString("String12", BLShared.CurrentUICulture),
                this._ResManager.GetString("String13", BLShared.CurrentUICulture),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.Yes)
            {
                return this._DataAccess.DeleteOperator(OperatorID);
            }
            return false;
        }
        #endregion [ Delete ]

        #region [ Retrieve ]
        public Operator RetrieveDefaultOperator()
        {
            return this._DataAccess.GetDefaultOperator();
        }
        public Operator RetrieveOperator(int OperatorID)
        {
            return this._DataAccess.GetOperator(OperatorID);
        }

        public Operator RetrieveOperator(string OperatorName)
        {
            return this._DataAccess.GetOperator(OperatorName);
        }

        public Operator RetrieveOperator(int OperatorID, bool WithAttachedDatabases)
        {
            return this._DataAccess.GetOperator(OperatorID, WithAttachedDatabases);
        }

        public List<Operator> RetrieveOperators()
        {
            return this._DataAccess.GetOperators();
        }

        public List<Operator> RetrieveOperators(bool WithAttachedDatabases, bool MakeActive)
        {
            return this._DataAccess.GetOperators(WithAttachedDatabases, MakeActive);
        }

        public List<Operator> RetrieveOperators(string[] OperatorIDs)
        {
            return this._DataAccess.GetOperators(OperatorIDs);
        }

        public List<OperatorView> RetrieveOperatorViews()
        {
            return this._DataAccess.GetOperatorViews();
        }

        public List<DatabaseNode> RetrieveAttachedDatabases(int OperatorID)
        {
            return this._DataAccess.GetAttachedDatabases(OperatorID);
        }

        public List<Operator> RetrieveAttachedOperators(int DatabaseID, bool OnlyActiveOperators)
        {
            // Passes null as the third data access argument.
            return this._DataAccess.GetAttachedOperators(DatabaseID, OnlyActiveOperators, null);
        }

        /// <summary>
        /// Static, so it builds its own data access object and filters by schema_code as well as
        /// the database ID.
        /// </summary>
        public static List<Operator> RetrieveAttachedOperators(string schema_code, int DatabaseID)
        {
            var DataAccess = new OperatorDataAccess();
            return DataAccess.GetAttachedOperators(schema_code, DatabaseID);
        }
        #endregion [ Retrieve ]

    }
}
