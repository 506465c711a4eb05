/*
 * Empty marker interface; IRepository<T> accepts only types that implement it.
 */
namespace EldeRa.Repositories;

public interface IAggregateRoot;
