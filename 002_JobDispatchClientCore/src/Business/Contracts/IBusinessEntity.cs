using SQLite;

namespace JobDispatch.Client.Core.Business.Contracts
{
	/// <summary>
	/// A row of the local database, found by its Id.
	/// </summary>
	public interface IBusinessEntity
	{
		long Id { get; set; }
	}

	/// <summary>
	/// Gives every table its local key; SQLite assigns it on insert.
	/// </summary>
	public abstract class BusinessEntityBase : IBusinessEntity
	{
		[PrimaryKey, AutoIncrement]
		public long Id { get; set; }

		public virtual bool Equals(IBusinessEntity other)
		{
			if (ReferenceEquals(null, other))
				return false;
			if (ReferenceEquals(this, other))
				return true;
			return other.GetType() == GetType() && Id == other.Id;
		}
	}
}
