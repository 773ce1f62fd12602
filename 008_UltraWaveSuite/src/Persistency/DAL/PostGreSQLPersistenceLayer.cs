/*
 * Builds the single PostgreSQL-backed persistence layer and registers one mapper for each model
 * type, keyed by the type's short name. The base constructor calls GetMappers. Its Get, Set and
 * Remove calls then look up a mapper by that name, and Set and Remove take the name from the
 * object's runtime type.
 */
using System.Collections;
using UltraWave_Suite.Node;
using UltraWave_Suite.Persistency.Model;
using UltraWave_Suite.Persistency.DAL.PostGreSQL;


namespace UltraWave_Suite.Persistency.DAL {
    class PostGreSQLPersistenceLayer : AbstractPersistenceLayer {

    #region Members

    #region Singleton
    private static PostGreSQLPersistenceLayer m_layer;
    #endregion

    #endregion

    #region Metods
    /// <summary>
    /// Keys are Type.Name without namespace, so Set finds a mapper only for these exact runtime
    /// types; a subclass has another name. Two types with the same short name would make
    /// Hashtable.Add throw.
    /// </summary>
    public override Hashtable GetMappers()
    {
        Hashtable mappers = new Hashtable();
        //add concrete mapper for classes
        mappers.Add(typeof(TestPersistency).Name, new TestPersistencyMapper());
        mappers.Add(typeof(NodeBase).Name, new NodeBaseMapper());
        mappers.Add(typeof(DatabaseNode).Name, new DatabaseNodeMapper());
        mappers.Add(typeof(UltraWave_Suite.Node.TreeNode).Name, new TreeNodeMapper());
        mappers.Add(typeof(MeasurementNode).Name, new MeasurementNodeMapper());
        mappers.Add(typeof(UltraWave_Suite.SystemImage.SysImage).Name, new SysImageMapper());
        mappers.Add(typeof(NaviPoint).Name, new NaviPointMapper());
        return mappers;
    }
    #endregion

    #region Singleton

        public static PostGreSQLPersistenceLayer GetInstance
        {
            get
            {
                if (m_layer == null) {
                    m_layer = new PostGreSQLPersistenceLayer();
                }
                return m_layer;
            }
        }
        #endregion
    }
}
