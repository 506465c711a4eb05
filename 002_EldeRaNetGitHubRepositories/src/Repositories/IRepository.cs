/*
 * Empty generic marker whose type argument must implement IAggregateRoot.
 */
namespace EldeRa.Repositories;

public interface IRepository<T> where T : IAggregateRoot;
