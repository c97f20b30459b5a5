// BrandingReferences is 022's copy (namespace setup), compiled in by the project.
global using setup;
