-- User database of ServerTestBLL (Network Services accounts). Run as the postgres superuser:
--   su postgres -c "psql -q" < src/ServerTest/schema.sql
-- Running it again changes nothing.
\encoding UTF8
SELECT 'CREATE ROLE th1000 LOGIN PASSWORD ''th1000'''
WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'th1000') \gexec
SELECT 'CREATE DATABASE th1000 OWNER th1000 ENCODING ''UTF8'' TEMPLATE template0'
WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = 'th1000') \gexec
\c th1000
SET ROLE th1000;
SET client_min_messages = warning;

CREATE TABLE IF NOT EXISTS roles (
    role_id serial PRIMARY KEY,
    role_name text NOT NULL UNIQUE
);

CREATE TABLE IF NOT EXISTS users (
    login_id text PRIMARY KEY,
    login_pwd text NOT NULL,
    user_name text NOT NULL,
    gender boolean NOT NULL,
    email text NOT NULL,
    company_name text NOT NULL,
    role_id integer REFERENCES roles
);

INSERT INTO roles (role_name) VALUES ('会员') ON CONFLICT DO NOTHING;
