// Stand-in for ABP's virtual file system: the files embedded in the modules' assemblies.
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Primitives;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.VirtualFileSystem;

public class AbpVirtualFileSystemOptions
{
    public VirtualFileSetList FileSets { get; } = new();
}

public class VirtualFileSetList : List<IFileProvider>
{
    /// <summary>Adds the files embedded, with a manifest, in the assembly of <typeparamref name="T"/>.</summary>
    public void AddEmbedded<T>() => Add(new ManifestEmbeddedFileProvider(typeof(T).Assembly));
}

public interface IVirtualFileProvider : IFileProvider
{
}

public class VirtualFileProvider(IOptions<AbpVirtualFileSystemOptions> options) : IVirtualFileProvider, ISingletonDependency
{
    private readonly CompositeFileProvider _files = new(options.Value.FileSets);

    public IFileInfo GetFileInfo(string subpath) => _files.GetFileInfo(subpath);

    public IDirectoryContents GetDirectoryContents(string subpath) => _files.GetDirectoryContents(subpath);

    public IChangeToken Watch(string filter) => _files.Watch(filter);
}
