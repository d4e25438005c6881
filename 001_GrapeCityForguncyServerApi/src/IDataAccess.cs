using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace GrapeCity.Forguncy.ServerApi
{
    /// <summary>
    /// 列值对，主要为了描述一个列的值，包括SQL描述。
    /// </summary>
    public class ColumnValuePair
    {
        /// <summary>
        /// 表的列名
        /// </summary>
        public string ColumnName { get; set; }
        /// <summary>
        /// 列的值
        /// </summary>
        public object Value { get; set; }
        /// <summary>
        /// 列的值如果是SQL语句，这是Select的SQL，这个属性会被优先使用。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object SqlCondition { get; set; }
    }

   
    /// <summary>
    /// 对编辑数据的描述，主要用于保存的方法
    /// </summary>
    public class ModifyData
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ModifyData()
        {
            // All three lists are created here and have private setters, so they are never null
            // and never replaced. Callers only add to them. A ModifyData whose three lists are all
            // empty is still a valid value and describes no change for its table. DeleteRows holds
            // one ColumnValuePair per row, naming that row's key column and value. AddRows holds
            // one column-name-to-value dictionary per new row. EditRows pairs a key with the
            // columns to change. Because the setters are private, code that wants to reset a
            // ModifyData must clear these lists, not assign new ones. A ModifyData is passed to
            // ModifyTablesData keyed by table name, so one instance covers exactly one table. Its
            // deletes, adds and edits all target that table.
            DeleteRows = new List<ColumnValuePair>();
            // Each dictionary is one whole new row. Duplicate column names cannot occur within a
            // row because dictionary keys are unique. They can repeat across rows, and two
            // identical dictionaries describe two separate inserts.
            AddRows = new List<Dictionary<string, object>>();
            // Each EditData needs both PrimaryKey and Values set. Neither is initialised by
            // EditData itself, so a default-constructed EditData carries nulls in both.
            EditRows = new List<EditData>();
        }

        /// <summary>
        /// 需要删除的数据列表
        /// </summary>
        public List<ColumnValuePair> DeleteRows { get; private set; }
        /// <summary>
        /// 需要新增的数据列表
        /// </summary>
        public List<Dictionary<string, object>> AddRows { get; private set; }
        /// <summary>
        /// 需要修改的数据列表
        /// </summary>
        public List<EditData> EditRows { get; private set; }
    }

    /// <summary>
    /// 对编辑数据的描述
    /// </summary>
    public class EditData
    {
        /// <summary>
        /// 编辑行的主键值
        /// </summary>
        public ColumnValuePair PrimaryKey { get; set; }
        /// <summary>
        /// 编辑行的值集合
        /// </summary>
        public Dictionary<string, object> Values { get; set; }
    }

    /// <summary>
    /// 表示对数据库进行访问的通用接口， 该接口在 ForguncyApi 中的属性名称为 DataAccess  调用示例：DataAccess.GetTableData(tablename, primaryKey);
    /// </summary>
    public interface IDataAccess  {
        /// <summary>
        /// 根据表名和主键值获取一行数据
        /// </summary>
        /// <param name="tableName">数据表名</param>
        /// <param name="primaryKey">主键值</param>
        /// <returns>表的一行数据的字典</returns>
        Dictionary<string, object> GetTableData(string tableName, ColumnValuePair primaryKey);
        /// <summary>
        /// 根据OData的路径返回表的值。类似restful的接口
        /// </summary>
        /// <param name="odataPath">OData的路径</param>
        /// <returns>表的数据</returns>
        object GetTableData(string odataPath);
        /// <summary>
        /// 以数据绑定的方式来获取数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="bindingInfos">绑定信息</param>
        /// <param name="queryCondition">查询条件</param>
        /// <param name="orderBy">排序方式</param>
        /// <param name="top">多少行， 对于MySQL是Limit值</param>
        /// <returns>返回数据的列表</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        List<Dictionary<object, object>> GetTableData(string tableName, IEnumerable<object> bindingInfos, object queryCondition, object orderBy,
                                                      object top);

        /// <summary>
        /// 获取满足查询条件的数据行数
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="queryCondition">查询条件</param>
        /// <returns>返回表的数据的行数</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetTableDataRowCount(string tableName, object queryCondition);

        /// <summary>
        /// 根据主键和列和值，修改表的一行值
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKey">主键</param>
        /// <param name="updateValues">更新的内容字典</param>
        void UpdateTableData(string tableName, ColumnValuePair primaryKey, Dictionary<string, object> updateValues);
        /// <summary>
        /// 删除表的行
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKey">主键</param>
        void DeleteTableData(string tableName, ColumnValuePair primaryKey);
        /// <summary>
        /// 根据新的值，新增一行数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="newValues">新增的行数据内容，字典类型</param>
        void AddTableData(string tableName, Dictionary<string, object> newValues);
        /// <summary>
        /// 根据新的值，新增一行数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="newValues">新增的行数据内容，字典类型</param>
        /// <returns>新增的行中如果存在自增主键列，该主键值也会返回。</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        Dictionary<string, object> AddTableDataWithResult(string tableName, Dictionary<string, object> newValues);

        /// <summary>
        /// 修改多个表格的数据，如果要执行多个修改，推荐这个方法。方法中会对所有数据修改开启一个事务
        /// </summary>
        /// <param name="modifyData">修改的数据内容</param>
        void ModifyTablesData(Dictionary<string, ModifyData> modifyData);

        /// <summary>
        /// 根据表名获取对应的连接字符串
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns>连接字符串</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetConnectionString(string tableName);
        /// <summary>
        /// 通过连接字符串ID获取连接字符串的内容
        /// </summary>
        /// <param name="connectionStringID">连接字符串ID</param>
        /// <returns>连接字符串的内容</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetConnectionStringByID(string connectionStringID);
        /// <summary>
        /// 开启事务
        /// </summary>
        /// <param name="connectionStr">连接字符串</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void BeginTransaction(string connectionStr);

        /// <summary>
        /// 开启事务
        /// </summary>
        /// <param name="connectionStr">连接字符串</param>
        /// <param name="isolationLevel">事务隔离级别</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void BeginTransaction(string connectionStr, IsolationLevel isolationLevel);

        /// <summary>
        /// 提交事务
        /// </summary>
        /// <param name="connectionStr">连接字符串</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void CommitTransaction(string connectionStr);
        /// <summary>
        /// 回滚事务
        /// </summary>
        /// <param name="connectionStr">连接字符串</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RollbackTransaction(string connectionStr);

        /// <summary>
        /// 调用存储过程
        /// </summary>
        /// <param name="connectionStringID">连接字符串ID</param>
        /// <param name="procedureName">存储过程名</param>
        /// <param name="procedureParamters">存储过程参数</param>
        /// <returns>存储过程参数</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        IStoredProcedureParamter[] CallStoredProcedure(string connectionStringID, string procedureName, params IStoredProcedureParamter[] procedureParamters);
    }

    /// <summary>
    /// 表示执行存储过程时的参数
    /// </summary>
    public interface IStoredProcedureParamter
    {
        /// <summary>
        /// 参数名
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// 参数值
        /// </summary>
        object Value { get; set; }
        /// <summary>
        /// 返回值 对应单元格
        /// </summary>
        object ReturnCell { get; set; }
        /// <summary>
        /// 参数方向：输入/输出
        /// </summary>
        ParameterDirection Direction { get; set; }
        /// <summary>
        /// 数据类型
        /// </summary>
        string DataType { get; set; }
    }

 
}
