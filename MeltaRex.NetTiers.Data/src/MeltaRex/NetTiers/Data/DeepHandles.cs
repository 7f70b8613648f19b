using System;

using MeltaRex.NetTiers.Entities;

namespace MeltaRex.NetTiers.Data
{
	/// <summary>A provider's deep load of a list, kept to run once the entity's own relations are loaded.</summary>
	public delegate void DeepLoadHandle<T>(TransactionManager transactionManager, TList<T> entities, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList) where T : IEntity, new();

	/// <summary>A provider's deep load of one entity, kept to run once the entity's own relations are loaded.</summary>
	public delegate void DeepLoadSingleHandle<T>(TransactionManager transactionManager, T entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList) where T : IEntity, new();

	/// <summary>A provider's deep save of a list, kept to run once the entity itself is saved.</summary>
	public delegate bool DeepSaveHandle<T>(TransactionManager transactionManager, TList<T> entities, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList) where T : IEntity, new();

	/// <summary>A provider's deep save of one entity, kept to run once the entity itself is saved.</summary>
	public delegate bool DeepSaveSingleHandle<T>(TransactionManager transactionManager, T entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList) where T : IEntity, new();
}
